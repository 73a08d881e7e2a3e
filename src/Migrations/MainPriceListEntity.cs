/*
 * Undoes a migration's schema by dropping three admin-panel price list tables, the logs and
 * services tables first and the price lists table last.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    public partial class MainPriceListEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListLogs");

            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListServices");

            // The price lists table is dropped only after both of the other tables are gone.
            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceLists");
        }
    }
}
