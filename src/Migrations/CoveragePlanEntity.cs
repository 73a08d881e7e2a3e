/*
 * Rolling back this migration through EF Core's Down step removes the coverage plan schema by
 * dropping three tables.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class CoveragePlanEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanAllowedBranches");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServices");

            // The plans table is dropped last, after the two tables named after it, so that any
            // references those tables hold to it are already gone.
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlans");
        }
    }
}
