/*
 * Maps the blood group lookup entity to its own table, keyed by Id, with a required Name.
 * ConfigureByConvention runs last so ABP adds its standard columns to this mapping.
 */
using gardenor.lims.adminpanel.Configurations;
using gardenor.lims.adminpanel.EnumEntity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations.Enums;

public class BloodGroupEnumEntityConfiguration : IEntityTypeConfiguration<BloodGroupEnumEntity>
{
	public void Configure(EntityTypeBuilder<BloodGroupEnumEntity> builder)
	{
		builder.ToTable("AdminPanelBloodGroupEnum");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
