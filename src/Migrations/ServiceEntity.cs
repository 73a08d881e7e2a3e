using Microsoft.EntityFrameworkCore.Migrations;
namespace gardenor.lims.adminpanel.Migrations;
public partial class ServiceEntity : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rolling back drops the services table, deleting all its stored rows.
        migrationBuilder.DropTable(
            name: "AdminPanelServices");
    }
}
