/*
 * Maps regions to their own table with a required RegionName. Country, State and City are owned
 * types, so by EF Core default their fields are stored as columns of the region row.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Region;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class RegionEntityConfigurration : IEntityTypeConfiguration<RegionEntity>
{
	public void Configure(EntityTypeBuilder<RegionEntity> builder)
	{
		builder.ToTable("AdminPanelRegions");
		builder.HasKey(r => r.Id);

		builder.Property(r => r.RegionName).IsRequired();

		builder.OwnsOne(r => r.Country);
		builder.OwnsOne(r => r.State);
		builder.OwnsOne(r => r.City);

		builder.ConfigureByConvention();
	}
}
