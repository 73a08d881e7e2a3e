/*
 * Maps cities to their own table with a required name. Country and state are owned values stored
 * as columns of the city row, not as links to other tables.
 */
using gardenor.lims.adminpanel.City;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;
internal class CityEntityConfiguration : IEntityTypeConfiguration<CityEntity>
{
    public void Configure(EntityTypeBuilder<CityEntity> builder)
    {
        builder.ToTable("AdminPanelCities");

        builder.HasKey(c => c.Id);
        builder.Property(c => c.CityName).IsRequired();
        builder.OwnsOne(c => c.Country);
        builder.OwnsOne(c => c.State);
        builder.ConfigureByConvention();
    }
}
