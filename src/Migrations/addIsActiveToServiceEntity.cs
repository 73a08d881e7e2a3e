/*
 * Adds a non-nullable boolean active flag to three tables: IsActive on AdminPanelServices, and
 * Service_IsActive on AdminPanelMainPriceListServices and AdminPanelCoveragePlanServices. Up adds
 * the columns and Down drops the same three.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260408130431_addIsActiveToServiceEntity")]
    public partial class addIsActiveToServiceEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; the default of true marks
            // every existing service as active.
            migrationBuilder.AddColumn<bool>(
                name: "IsActive",
                table: "AdminPanelServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            // This also defaults to true, so existing rows start with the same value as
            // AdminPanelServices.IsActive.
            migrationBuilder.AddColumn<bool>(
                name: "Service_IsActive",
                table: "AdminPanelMainPriceListServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<bool>(
                name: "Service_IsActive",
                table: "AdminPanelCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored flags; running Up again resets every row to true.
            migrationBuilder.DropColumn(
                name: "IsActive",
                table: "AdminPanelServices");

            migrationBuilder.DropColumn(
                name: "Service_IsActive",
                table: "AdminPanelMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_IsActive",
                table: "AdminPanelCoveragePlanServices");
        }
    }
}
