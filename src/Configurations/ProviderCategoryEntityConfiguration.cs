/*
 * Maps provider categories to their own table, keyed by Id, with a required Name. ABP's convention
 * mapping is applied after the explicit settings.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.ProviderCategory;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

public class ProviderCategoryEntityConfiguration : IEntityTypeConfiguration<ProviderCategoryEntity>
{
	public void Configure(EntityTypeBuilder<ProviderCategoryEntity> builder)
	{
		builder.ToTable("AdminPanelProviderCategory");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
