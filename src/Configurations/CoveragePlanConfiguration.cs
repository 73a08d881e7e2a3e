/*
 * Maps the coverage plan aggregate to EF Core tables: the plan row, whose single-valued value
 * objects become extra columns, and two child tables for allowed branches and logs. EF Core loads
 * and saves those collections with the plan, never as standalone entities.
 */
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Reflection.Emit;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class CoveragePlanConfiguration : IEntityTypeConfiguration<CoveragePlanEntity>
{
    public void Configure(EntityTypeBuilder<CoveragePlanEntity> builder)
    {
        // Table
        builder.ToTable("AdminPanelCoveragePlans");

        // Key
        builder.HasKey(o => o.Id);

        // Properties
        builder.Property(o => o.Name).IsRequired();

        // Value Objects
        builder.OwnsOne(o => o.Currency);
        builder.OwnsOne(o => o.InsuranceProvider);
        builder.OwnsOne(o => o.LinkedRequirementsForm);
        // The parent, complementary and last complementary plans are owned copies held in columns
        // of this row, not foreign keys, so no database constraint ties them to the referenced
        // plan's own row.
        builder.OwnsOne(o => o.ParentCoveragePlan);
        builder.OwnsOne(o => o.ComplementaryCoveragePlan);
        builder.OwnsOne(o => o.LastComplementaryCoveragePlan);
        builder.OwnsMany(b => b.AllowedBranches, c =>
        {
            c.ToTable("AdminPanelCoveragePlanAllowedBranches");
            c.Property(s => s.CoveragePlanId).IsRequired();
            // The owner link reuses CoveragePlanId as the foreign key, so a branch row cannot
            // exist without its plan and is deleted when it leaves the collection.
            c.WithOwner().HasForeignKey(b => b.CoveragePlanId);
            c.Property(s => s.CoveragePlanCode).IsRequired();
            c.Property(s => s.BranchId).IsRequired();
            c.Property(s => s.BranchName).IsRequired();
            c.Property(s => s.BranchActive).IsRequired();
        });
        builder.OwnsMany(p => p.CoveragePlanLogs, x =>
        {
            x.ToTable("AdminPanelCoveragePlanLogs");
            x.Property(c => c.CoveragePlanId).IsRequired();
            x.WithOwner().HasForeignKey(c => c.CoveragePlanId);
            x.Property(c => c.CoveragePlanCode).IsRequired();
            x.Property(c => c.CoveragePlanName).IsRequired();
            x.Property(c => c.Action).IsRequired();
            x.Property(c => c.CreatorId).IsRequired();
            x.Property(c => c.LogType).IsRequired();
        });

        // Conventional Table Configurations
        builder.ConfigureByConvention();
    }
}
