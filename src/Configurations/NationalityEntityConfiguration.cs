/*
 * Maps nationalities to AdminPanelNationality, keyed by Id, with ABP conventions mapping the
 * inherited base columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.Nationality;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

public class NationalityEntityConfiguration : IEntityTypeConfiguration<NationalityEntity>
{
    public void Configure(EntityTypeBuilder<NationalityEntity> builder)
    {
        builder.ToTable("AdminPanelNationality");
        builder.HasKey(c => c.Id);
        // Name is NOT NULL and capped at 100 characters, twice the identity-type name limit.
        builder.Property(c => c.Name).IsRequired().HasMaxLength(100);
        
        builder.ConfigureByConvention();
    }
}
