using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class contactInfo : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the whole table, so every stored contact detail row is lost with
            // it.
            migrationBuilder.DropTable(
                name: "AdminPanelContactInfo");
        }
    }
}
