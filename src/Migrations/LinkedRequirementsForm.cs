/*
 * Applies an Entity Framework Core schema change for a linked requirements form on two PostgreSQL
 * tables. Up gives coverage plans an id/name column pair by renaming the existing column and
 * adding a name column, and adds a nullable uuid id and text name pair to insurance providers.
 * Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240909111649_LinkedRequirementsForm")]
    public partial class LinkedRequirementsForm : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the values already stored in the coverage plan column, and the rename
            // does not change that column's type.
            migrationBuilder.RenameColumn(
                name: "LinkedRequirementsForm",
                table: "AdminPanelCoveragePlans",
                newName: "LinkedRequirementsForm_LinkedRequirementsFormId");

            // Nullable, so rows already in the table stay valid without a default value.
            migrationBuilder.AddColumn<Guid>(
                name: "LinkedRequirementsForm_LinkedRequirementsFormId",
                table: "AdminPanelInsuranceProvider",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LinkedRequirementsForm_LinkedRequirementsFormName",
                table: "AdminPanelInsuranceProvider",
                type: "text",
                nullable: true);

            // Completes the coverage plan id/name pair, matching the columns just added to
            // insurance providers.
            migrationBuilder.AddColumn<string>(
                name: "LinkedRequirementsForm_LinkedRequirementsFormName",
                table: "AdminPanelCoveragePlans",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any ids or names stored in them since Up ran.
            migrationBuilder.DropColumn(
                name: "LinkedRequirementsForm_LinkedRequirementsFormId",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "LinkedRequirementsForm_LinkedRequirementsFormName",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropColumn(
                name: "LinkedRequirementsForm_LinkedRequirementsFormName",
                table: "AdminPanelCoveragePlans");

            // Restores the old column name, with its data, so the schema matches the state before
            // Up.
            migrationBuilder.RenameColumn(
                name: "LinkedRequirementsForm_LinkedRequirementsFormId",
                table: "AdminPanelCoveragePlans",
                newName: "LinkedRequirementsForm");
        }
    }
}
