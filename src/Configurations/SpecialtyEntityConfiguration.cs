/*
 * Maps specialties to their own table, keyed by Id, with a required Name. ABP's convention mapping
 * is applied after these settings.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Specialty;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class SpecialtyEntityConfiguration : IEntityTypeConfiguration<SpecialtyEntity>
{
	public void Configure(EntityTypeBuilder<SpecialtyEntity> builder)
	{
		builder.ToTable("AdminPanelSpecialties");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
