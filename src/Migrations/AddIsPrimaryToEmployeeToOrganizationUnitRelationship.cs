/*
 * Adds a required boolean IsPrimary column to AdminPanelEmployeeToOrganizationUnits, and Down
 * drops it again.
 */
using gardenor.lims.shared.ValueObjects;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddIsPrimaryToEmployeeToOrganizationUnitRelationship : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows already present need a default, so each
            // existing link starts as false and none is primary until the application sets one.
            migrationBuilder.AddColumn<bool>(
                name: "IsPrimary",
                table: "AdminPanelEmployeeToOrganizationUnits",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any IsPrimary values set since Up ran.
            migrationBuilder.DropColumn(
                name: "IsPrimary",
                table: "AdminPanelEmployeeToOrganizationUnits");
        }
    }
}
