/*
 * Adds a non-nullable boolean printable flag to three tables through an Entity Framework Core
 * migration, and removes those columns again when the migration is rolled back. Up and Down handle
 * the same three table and column pairs, so the two methods stay symmetric.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250311111154_addIsPrintableToService")]
    public partial class addIsPrintableToService : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows that already exist need a value when it is
            // added, and the default of true fills them in.
            migrationBuilder.AddColumn<bool>(
                name: "IsPrintable",
                table: "AdminPanelServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            // The two related tables use a Service_ prefix on the column name but get the same
            // type and default.
            migrationBuilder.AddColumn<bool>(
                name: "Service_IsPrintable",
                table: "AdminPanelMainPriceListServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<bool>(
                name: "Service_IsPrintable",
                table: "AdminPanelCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any stored flags, so running Up again resets every row
            // to true.
            migrationBuilder.DropColumn(
                name: "IsPrintable",
                table: "AdminPanelServices");

            migrationBuilder.DropColumn(
                name: "Service_IsPrintable",
                table: "AdminPanelMainPriceListServices");

            migrationBuilder.DropColumn(
                name: "Service_IsPrintable",
                table: "AdminPanelCoveragePlanServices");
        }
    }
}
