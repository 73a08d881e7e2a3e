/*
 * Maps tags to their own table, keyed by Id, with a required Name. ABP's convention columns are
 * added last.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Tag;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class TagEntityConfiguration : IEntityTypeConfiguration<TagEntity>
{
	public void Configure(EntityTypeBuilder<TagEntity> builder)
	{
		builder.ToTable("AdminPanelTags");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.Name).IsRequired();

		builder.ConfigureByConvention();
	}
}
