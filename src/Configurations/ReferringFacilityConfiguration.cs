/*
 * Maps referring facilities to their own table, where Name, Address and IsActive are all required
 * columns. ABP's convention mapping for the entity's base types is applied last.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.ReferringFacility;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class ReferringFacilityConfiguration : IEntityTypeConfiguration<ReferringFacilityEntity>
{
	public void Configure(EntityTypeBuilder<ReferringFacilityEntity> builder)
	{
		builder.ToTable("AdminPanelReferringFacilities");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();
		builder.Property(c => c.Address).IsRequired();
		builder.Property(c => c.IsActive).IsRequired();

		builder.ConfigureByConvention();
	}
}
