/*
 * Maps localized texts to AdminPanelLocalizationTexts, each row holding a culture, a key and a
 * value, keyed by Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using gardenor.lims.adminpanel.LocalizationText;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class LocalizationTextEntityConfiguration : IEntityTypeConfiguration<LocalizationTextEntity>
{
    public void Configure(EntityTypeBuilder<LocalizationTextEntity> builder)
    {
        builder.ToTable("AdminPanelLocalizationTexts");
        builder.HasKey(x => x.Id);
        
        // All three columns are NOT NULL, so a text missing its culture, key or value fails when
        // it is saved.
        builder.Property(x => x.CultureName).IsRequired();
        builder.Property(x => x.Key).IsRequired();
        builder.Property(x => x.Value).IsRequired();
        
        builder.ConfigureByConvention();
    }
}
