/*
 * Maps titles to their own table with a required Name and Code. ABP's convention mapping is
 * applied after the index.
 */
using gardenor.lims.adminpanel.Configurations;
using gardenor.lims.adminpanel.Title;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

public class TitleEntityConfiguration : IEntityTypeConfiguration<TitleEntity>
{
	public void Configure(EntityTypeBuilder<TitleEntity> builder)
	{
		builder.ToTable("AdminPanelTitles");
		builder.HasKey(t => t.Id);
		builder.Property(t => t.Name).IsRequired();
		builder.Property(t => t.Code).IsRequired();
		// This index has no filter, so every row counts and two titles in one tenant can never
		// share a Code.
		builder.HasIndex(t => new { t.TenantId, t.Code }).IsUnique();

		builder.ConfigureByConvention();
	}
}
