/*
 * Maps coverage plan services to their own table, requiring every price and percentage column and
 * storing the plan, main price list and service references as owned value-object columns on the
 * same row.
 */
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.CoveragePlanService;
using gardenor.lims.adminpanel.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class CoveragePlanServiceConfiguration : IEntityTypeConfiguration<CoveragePlanServiceEntity>
{
    public void Configure(EntityTypeBuilder<CoveragePlanServiceEntity> builder)
    {
        // Table
        builder.ToTable("AdminPanelCoveragePlanServices");

        // Key
        builder.HasKey(c => c.Id);

        // Properties
        builder.Property(o => o.ServicePrice).IsRequired();
        builder.Property(o => o.PatientPercentage).IsRequired();
        builder.Property(o => o.PatientPrice).IsRequired();
        builder.Property(o => o.InsuranceCoveragePercentage).IsRequired();
        builder.Property(o => o.InsuranceCoveragePrice).IsRequired();

        // Value Objects
        builder.OwnsOne(p => p.CoveragePlan);
        builder.OwnsOne(p => p.MainPriceList);
        builder.OwnsOne(p => p.Service, serviceBuilder =>
        {
            // ServiceType is written as a byte and cast back to ServiceTypeEnum on read, so every
            // enum value must fit in 0 to 255; a value of 300 would be stored as 44.
            serviceBuilder.Property(s => s.ServiceType)
                .HasConversion(v => (byte)v, v => (ServiceTypeEnum)v);
        });

        // Conventional Table Configurations
        builder.ConfigureByConvention();
    }
}
