/*
 * Entity Framework Core migration that adds a required boolean flag column to the
 * AdminPanelCoveragePlans table in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240910092048_LinkedRequirementsFormFlag")]
    public partial class LinkedRequirementsFormFlag : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, so the non-nullable column can be added to a
            // table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "LinkedRequirementsFormOverriden",
                table: "AdminPanelCoveragePlans",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored flag values, so running Up again resets every row to false.
            migrationBuilder.DropColumn(
                name: "LinkedRequirementsFormOverriden",
                table: "AdminPanelCoveragePlans");
        }
    }
}
