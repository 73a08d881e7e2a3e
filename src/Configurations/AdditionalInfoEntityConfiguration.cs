/*
 * Maps the additional-info entity to the AdminPanelAdditionalInfo table with Id as key, requires
 * the value, the entity type code and its id, and stores the info type as an owned value rather
 * than as a separate related entity.
 */
using gardenor.lims.adminpanel.AdditionalInfo;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class AdditionalInfoEntityConfiguration : IEntityTypeConfiguration<AdditionalInfoEntity>
{
    public void Configure(EntityTypeBuilder<AdditionalInfoEntity> builder)
    {
        builder.ToTable("AdminPanelAdditionalInfo");
        builder.HasKey(c => c.Id);

        // Validations
        builder.Property(c => c.AdditionalInfoValue)
            .IsRequired();

        // The column is sized for a single-character type code.
        builder.Property(c => c.EntityType)
            .IsRequired()
            .HasMaxLength(1);

        builder.Property(c => c.EntityTypeId)
            .IsRequired();

        builder.OwnsOne(c => c.AdditionalInfoType);

        //Mapping to database
        builder.ConfigureByConvention();
    }
}
