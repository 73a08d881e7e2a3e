/*
 * Maps phlebotomists to their own table, keyed by Id, with a required Name. ConfigureByConvention
 * then adds ABP's standard columns for the interfaces the entity implements.
 */
using gardenor.lims.adminpanel.Configurations;
using gardenor.lims.adminpanel.Phlebotomist;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class PhlebotomistEntityConfiguration : IEntityTypeConfiguration<PhlebotomistEntity>
{
	public void Configure(EntityTypeBuilder<PhlebotomistEntity> builder)
	{
		builder.ToTable("AdminPanelPhlebotomists");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
