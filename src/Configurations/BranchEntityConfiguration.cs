/*
 * Maps the branch aggregate to relational tables for EF Core. The branch row sits in one table,
 * and each owned collection gets its own child table linked back to the branch by a foreign key.
 * The model builder calls Configure when it builds the model, and ABP's conventions are applied
 * last.
 */
using gardenor.lims.adminpanel.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using gardenor.lims.adminpanel.City;
using gardenor.lims.adminpanel.Country;
using gardenor.lims.adminpanel.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class BranchEntityConfiguration : IEntityTypeConfiguration<BranchEntity>
{
    public void Configure(EntityTypeBuilder<BranchEntity> builder)
    {
        builder.ToTable("AdminPanelBranches");
        builder.HasKey(b => b.Id);
        builder.Property(b => b.BranchCode).IsRequired();
        // Branch codes are unique only within a tenant: code B01 may exist once in tenant 1 and
        // once in tenant 2, but the database rejects a second B01 in tenant 1.
        builder.HasIndex(b => new
        {
            b.TenantId,
            b.BranchCode
        })
            .IsUnique();
        builder.Property(b => b.ValueGenerated).IsRequired();
        builder.Property(b => b.Name).IsRequired();
        // The region entries get a table of their own; the default insurance provider and coverage
        // plan are stored as extra columns on the branch table.
        builder.OwnsMany(b => b.Region, r => r.ToTable("AdminPanelBranchRegions"));
        builder.OwnsOne(b => b.InsuranceProvider);
        builder.OwnsOne(b => b.CoveragePlan);
        // No key is set here, so EF Core keys each row by the owner key plus the entry's own Id.
        builder.OwnsMany(b => b.AdditionalInfo, c =>
        {
            c.ToTable("AdminPanelBranchAdditionalInfo");
            c.Property(s => s.BranchId).IsRequired();
            // The owner link uses the explicit BranchId property as its foreign key, not a shadow
            // column, so each entry carries its parent branch's Id as a normal property.
            c.WithOwner().HasForeignKey(b => b.BranchId);
            c.Property(s => s.BranchCode).IsRequired();
            c.Property(s => s.AdditionalInfoTypeId).IsRequired();
            c.Property(s => s.AdditionalInfoTypeName).IsRequired();
            c.Property(s => s.AdditionalInfoValue).IsRequired();
            c.Property(s => s.Obligatoriness).IsRequired();
        });
        builder.OwnsMany(b => b.HISLocations, h =>
        {
            h.ToTable("AdminPanelBranchHISLocations");
            // Unlike the additional info entries, location rows are keyed by their Id alone.
            h.HasKey(s => s.Id);
            h.Property(s => s.BranchId).IsRequired();
            h.WithOwner().HasForeignKey(s => s.BranchId);
            h.Property(s => s.HISLocationName).IsRequired();
        });
        builder.OwnsMany(b => b.WorkingTimes, w =>
        {
            w.ToTable("AdminPanelBranchWorkingTimes");
            w.Property(s => s.BranchId).IsRequired();
            w.WithOwner().HasForeignKey(s => s.BranchId);
            w.Property(s => s.BranchCode).IsRequired();
            w.Property(s => s.Day).IsRequired();
            w.Property(s => s.Start).IsRequired();
            w.Property(s => s.End).IsRequired();
        });
        builder.OwnsMany(b => b.BranchUsers, u =>
        {
            u.ToTable("AdminPanelBranchUsers");
            u.Property(s => s.BranchId).IsRequired();
            u.WithOwner().HasForeignKey(s => s.BranchId);
            u.Property(s => s.BranchCode).IsRequired();
            u.Property(s => s.UserId).IsRequired();
            u.Property(s => s.UserName).IsRequired();
        });
        builder.OwnsMany(b => b.CoveragePlans, c =>
        {
            c.ToTable("AdminPanelBranchCoveragePlans");
            c.Property(s => s.BranchId).IsRequired();
            c.WithOwner().HasForeignKey(s => s.BranchId);
            c.Property(s => s.CoveragePlanId).IsRequired();
            c.Property(s => s.CoveragePlanName).IsRequired();
            c.Property(s => s.InsuranceProviderId).IsRequired();
            c.Property(s => s.InsuranceProviderName).IsRequired();
            // A branch may list a coverage plan only once: plan 7 under branch A and under branch
            // B is allowed, but plan 7 twice under branch A is not.
            c.HasIndex(s => new
            {
                s.BranchId,
                s.CoveragePlanId
            })
                .IsUnique();
        });
        builder.OwnsMany(b => b.TestingUnits, a =>
        {
            a.ToTable("AdminPanelBranchTestingUnits");
            // The testing unit key is the single Id column, so the nested users' single
            // TestingUnitId foreign key can point at it.
            a.HasKey(s => s.Id);
            a.Property(s => s.BranchId).IsRequired();
            a.Property(s => s.Name).IsRequired();
            a.WithOwner().HasForeignKey(s => s.BranchId);
            // Testing unit users are owned by their testing unit, not by the branch, so they sit
            // two levels below the branch and are reached only through their unit.
            a.OwnsMany(x => x.TestingUnitUsers, s =>
            {
                s.ToTable("AdminPanelBranchTestingUnitUsers");
                s.Property(s => s.TestingUnitId).IsRequired();
                s.Property(s => s.UserId).IsRequired();
                s.Property(s => s.UserName).IsRequired();
                s.WithOwner().HasForeignKey(s => s.TestingUnitId);
            });
        });
        // Applies ABP's modeling conventions to the base properties the entity type inherits, such
        // as auditing or tenant fields where the type has them.
        builder.ConfigureByConvention();
    }
}
