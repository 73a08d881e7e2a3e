/*
 * Maps the coverage plan log action lookup to its own table, keyed by Id, with a required Name.
 * ABP then adds its convention-based columns for the entity's base types.
 */
using gardenor.lims.adminpanel.Configurations;
using gardenor.lims.adminpanel.EnumEntity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations.Enums;

internal class CoveragePlanLogActionEnumEntityConfiguration : IEntityTypeConfiguration<CoveragePlanLogActionEnumEntity>
{
	public void Configure(EntityTypeBuilder<CoveragePlanLogActionEnumEntity> builder)
	{
		builder.ToTable("AdminPanelCoveragePlanLogActionEnum");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
