/*
 * Maps patient locations to their own table, keyed by Id, with a required Name. ABP's convention
 * mapping runs after these calls and adds its standard columns.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.PatientLocation;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

public class PatientLocationEntityConfigurations : IEntityTypeConfiguration<PatientLocationEntity>
{
	public void Configure(EntityTypeBuilder<PatientLocationEntity> builder)
	{
		builder.ToTable("AdminPanelPatientLocation");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
