/*
 * Maps states to their own table with a required StateName and an owned Country. By EF Core
 * default, the Country fields are stored in the state row, and ABP conventions are applied last.
 */
namespace gardenor.lims.adminpanel.Configurations;

using gardenor.lims.adminpanel.State;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

internal class StateEntityConfiguration : IEntityTypeConfiguration<StateEntity>
{
	public void Configure(EntityTypeBuilder<StateEntity> builder)
	{
		builder.ToTable("AdminPanelStates");
		builder.HasKey(c => c.Id);
		builder.Property(c => c.StateName).IsRequired();

		builder.OwnsOne(c => c.Country);

		builder.ConfigureByConvention();
	}
}
