namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.Organization;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

/// <summary>
/// Maps organisations to their own table, with their addresses in an owned table beside it.
/// </summary>
public class OrganizationEntityConfiguration : IEntityTypeConfiguration<OrganizationEntity>
{
	public void Configure(EntityTypeBuilder<OrganizationEntity> builder)
	{
		builder.ToTable("AdminPanelOrganizations");
		builder.HasKey(o => o.Id);

		builder.Property(o => o.Name).IsRequired();

		// Owned type: the addresses are keyed by the organisation and are saved and loaded with it.
		builder.OwnsMany(o => o.Address, a => a.ToTable("AdminPanelOrganizationAddresses"));

		builder.ConfigureByConvention();
	}
}
