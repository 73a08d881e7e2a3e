using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class ContactInfoTypeEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback drops the whole table with its rows, so contact info types stored since
            // this migration are lost, not restored.
            migrationBuilder.DropTable(
                name: "AdminPanelContactInfoTypes");
        }
    }
}
