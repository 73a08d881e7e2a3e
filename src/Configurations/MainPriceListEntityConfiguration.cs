/*
 * Maps main price lists and their log entries; the logs are owned rows in
 * AdminPanelMainPriceListLogs, linked by MainPriceListId and saved and removed together with their
 * price list.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.MainPriceList;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class MainPriceListEntityConfiguration : IEntityTypeConfiguration<MainPriceListEntity>
{
    public void Configure(EntityTypeBuilder<MainPriceListEntity> builder)
    {
        builder.ToTable("AdminPanelMainPriceLists");
        builder.HasKey(p => p.Id);
        
        // Code gets no database default here, so the application must set it before the row is
        // inserted.
        builder.Property(p => p.Code).IsRequired();
        // The unique index has no filter, so every row keeps its code taken within its tenant,
        // whatever its other columns say.
        builder.HasIndex(p => new { p.TenantId, p.Code }).IsUnique();

        builder.Property(p => p.Name).IsRequired();

        builder.OwnsMany(p => p.MainPriceListLogs, x =>
        {
            x.ToTable("AdminPanelMainPriceListLogs");
            x.Property(l => l.MainPriceListId).IsRequired();
            x.WithOwner().HasForeignKey(l => l.MainPriceListId);
            x.Property(l => l.MainPriceListCode).IsRequired();
            x.Property(l => l.MainPriceListName).IsRequired();
            x.Property(l => l.Action).IsRequired();
            x.Property(l => l.CreatorId).IsRequired();
        });
        
        builder.ConfigureByConvention();
    }
}
