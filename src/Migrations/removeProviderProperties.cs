/*
 * Removes eight limit settings from the AdminPanelInsuranceProvider table. Up drops four boolean
 * enable flags and four integer limit columns, and Down adds the same eight columns back. The
 * attributes tie this migration to adminpanelDbContext, so the migrations tooling applies it to
 * that context's database. Up discards whatever values the columns held, and Down cannot recover
 * them.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240822134235_removeProviderProperties")]
    public partial class removeProviderProperties : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each drop removes the column and its data from every row. The drops do not depend on
            // one another, so their order does not matter.
            migrationBuilder.DropColumn(
                name: "IsEnabledMaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxAmountPerUser",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxTest",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "IsEnabledMaxTestPerProvider",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "MaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "MaxAmountPerUser",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "MaxTestPerPatient",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "MaxTestPerProvider",
                table: "AdminPanelInsuranceProvider");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns come back as non-nullable, so each one needs a default to fill rows that
            // already exist. Every flag therefore returns as false, whatever value it held before
            // Up ran.
            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxAmountPerUser",
                table: "AdminPanelInsuranceProvider",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxTest",
                table: "AdminPanelInsuranceProvider",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsEnabledMaxTestPerProvider",
                table: "AdminPanelInsuranceProvider",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Restored limits read 0 on every existing row. For example, a provider that had a
            // MaxAmountPerProvider of 500 before Up ran would read 0 after rolling back.
            migrationBuilder.AddColumn<int>(
                name: "MaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaxAmountPerUser",
                table: "AdminPanelInsuranceProvider",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaxTestPerPatient",
                table: "AdminPanelInsuranceProvider",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // This is the last of the eight re-added columns. Down restores the schema that Up
            // removed, but not the values those columns held.
            migrationBuilder.AddColumn<int>(
                name: "MaxTestPerProvider",
                table: "AdminPanelInsuranceProvider",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }
    }
}
