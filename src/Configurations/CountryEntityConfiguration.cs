/*
 * Maps countries to their own table, keyed by Id, with a required name and ABP's conventions for
 * inherited base properties.
 */
using gardenor.lims.adminpanel.Country;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;
internal class CountryEntityConfiguration : IEntityTypeConfiguration<CountryEntity>
{
    public void Configure(EntityTypeBuilder<CountryEntity> builder)
    {
        builder.ToTable("AdminPanelCountries");

        builder.HasKey(c => c.Id);
        builder.Property(c => c.CountryName).IsRequired();
        builder.ConfigureByConvention();
    }
}
