/*
 * Maps price-list services: each row holds a required price plus the price list and the service as
 * owned values stored in the row's own columns, not as links to other tables.
 */
using gardenor.lims.adminpanel.Enums;
using gardenor.lims.adminpanel.MainPriceListService;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class MainPriceListServiceEntityConfiguration : IEntityTypeConfiguration<MainPriceListServiceEntity>
{
    public void Configure(EntityTypeBuilder<MainPriceListServiceEntity> builder)
    {
        builder.ToTable("AdminPanelMainPriceListServices");
        builder.HasKey(p => p.Id);

        builder.Property(p => p.ServicePrice).IsRequired();
        
        builder.OwnsOne(p => p.MainPriceList);
        
        builder.OwnsOne(p => p.Service, serviceBuilder =>
        {
            // The service type is stored as its enum number cast to a byte and cast back on read,
            // so members must lie within 0 to 255; a member with value 3 is stored as 3.
            serviceBuilder.Property(s => s.ServiceType).HasConversion(v => (byte)v, v => (ServiceTypeEnum)v);
        });
        
        builder.ConfigureByConvention();
    }
}
