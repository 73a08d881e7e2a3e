using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class MainPriceListService : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback removes the whole table, so every main price list service row is lost; Up
            // must run again to recreate it.
            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListServices");
        }
    }
}
