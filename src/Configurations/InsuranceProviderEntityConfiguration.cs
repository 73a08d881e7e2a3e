/*
 * Maps insurance providers and the data they own: addresses, additional-info entries and log
 * entries go to child tables tied to the provider's Id, while category and linked form sit in the
 * provider row. Owned data is loaded and saved with its provider and is reached through it rather
 * than queried on its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.InsuranceProvider;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

public class InsuranceProviderEntityConfiguration : IEntityTypeConfiguration<InsuranceProviderEntity>
{
    public void Configure(EntityTypeBuilder<InsuranceProviderEntity> builder)
    {
        builder.ToTable("AdminPanelInsuranceProvider");
        builder.HasKey(o => o.Id);
        builder.Property(o => o.Name).IsRequired();
        
        // The database fills Code from CodeSequence on insert, and EF reads the generated value
        // back into the entity.
        builder.Property(a => a.Code).HasDefaultValueSql("nextval('public.\"CodeSequence\"')").ValueGeneratedOnAdd();
        // Codes are unique per tenant only among rows not soft-deleted; a deleted provider with
        // code 7 does not stop a live one in the same tenant from holding 7.
        builder.HasIndex(a => new {a.TenantId, a.Code}).IsUnique().HasFilter("\"IsDeleted\" = false");
        
        // The addresses get a table of their own; category and linked form are stored as columns
        // of the provider table, not as separate tables.
        builder.OwnsMany(o => o.Addresses, a => a.ToTable("AdminPanelInsuranceProviderAddresses"));
        
        builder.OwnsOne(o => o.ProviderCategory);
        
        builder.OwnsOne(o => o.LinkedRequirementsForm);

        builder.OwnsMany(b => b.AdditionalInfo, c =>
        {
            c.ToTable("AdminPanelInsuranceProviderAdditionalInfo");
            c.Property(s => s.InsuranceProviderId).IsRequired();
            // InsuranceProviderId links each entry to its owning provider, so the entries are
            // removed together with it.
            c.WithOwner().HasForeignKey(b => b.InsuranceProviderId);
            c.Property(s => s.InsuranceProviderCode).IsRequired();
                
            c.Property(s => s.AdditionalInfoTypeId).IsRequired();
            c.Property(s => s.AdditionalInfoTypeName).IsRequired();
            c.Property(s => s.AdditionalInfoValue).IsRequired();
            c.Property(s => s.Obligatoriness).IsRequired();
        });

        builder.OwnsMany(p => p.InsuranceProviderLogsList, x =>
        {
            x.ToTable("AdminPanelInsuranceProviderLogs");
            x.Property(l => l.InsuranceProviderId).IsRequired();
            x.WithOwner().HasForeignKey(l => l.InsuranceProviderId);
            // Unlike the other log columns, the code is not marked required, so whether it may be
            // null follows the property's own type.
            x.Property(l => l.InsuranceProviderCode);
            x.Property(l => l.InsuranceProviderName).IsRequired();
            x.Property(l => l.LogAction).IsRequired();
            x.Property(l => l.CreatorId).IsRequired();
        });
        
        builder.ConfigureByConvention();
    }
}
