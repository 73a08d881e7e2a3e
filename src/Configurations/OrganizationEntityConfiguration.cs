namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Organization;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

/// <summary>
/// Maps organisations to their own table, with the address stored as owned columns on the same row.
/// </summary>
public class OrganizationEntityConfiguration : IEntityTypeConfiguration<OrganizationEntity>
{
	public void Configure(EntityTypeBuilder<OrganizationEntity> builder)
	{
		builder.ToTable("AdminPanelOrganizations");
		builder.HasKey(o => o.Id);

		builder.Property(o => o.Name).IsRequired();

		// Owned type: the address has no key or table of its own and is saved and loaded with the
		// organisation.
		builder.OwnsOne(o => o.Address);

		builder.ConfigureByConvention();
	}
}
