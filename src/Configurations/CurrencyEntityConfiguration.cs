/*
 * Maps currencies to their own table with a required name and ABP's conventional columns.
 */
using gardenor.lims.adminpanel.Currency;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.Configurations;

internal class CurrencyEntityConfiguration : IEntityTypeConfiguration<CurrencyEntity>
{
    /// <summary>
    /// Called once while EF Core builds the model; the required Name becomes a NOT NULL column, so
    /// a currency without one is rejected on save.
    /// </summary>
    public void Configure(EntityTypeBuilder<CurrencyEntity> builder)
    {
        // Table
        builder.ToTable("AdminPanelCurrencies");

        // Key
        builder.HasKey(c => c.Id);

        // Properties
        builder.Property(c => c.Name).IsRequired();

        // Conventional Table Configurations
        builder.ConfigureByConvention();
    }
}
