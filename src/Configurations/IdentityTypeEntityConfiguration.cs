/*
 * Maps identity types to the AdminPanelIdentityType table, keyed by Id, with ABP conventions
 * mapping the inherited base columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.IdentityType;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

public class IdentityTypeEntityConfiguration : IEntityTypeConfiguration<IdentityTypeEntity>
{
    public void Configure(EntityTypeBuilder<IdentityTypeEntity> builder)
    {
        builder.ToTable("AdminPanelIdentityType");
        builder.HasKey(c => c.Id);
        // Name is NOT NULL and at most 50 characters, so a longer value fails at the database.
        builder.Property(c => c.Name).IsRequired().HasMaxLength(50);
        
        builder.ConfigureByConvention();
    }
}
