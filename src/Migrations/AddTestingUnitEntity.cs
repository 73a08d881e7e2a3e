using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddTestingUnitEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Users table goes first; reversing the order would fail if it holds a foreign key to
            // AdminPanelTestingUnits.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnitUsers");

            // Dropping deletes every stored testing unit, so this rollback loses that data.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnits");
        }
    }
}
