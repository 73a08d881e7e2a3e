/*
 * Rolls back an Entity Framework Core migration by dropping the AdminPanelCurrencies table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
public partial class CurrencyEntity : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also deletes every row stored in it.
        migrationBuilder.DropTable(
            name: "AdminPanelCurrencies");
    }
}
