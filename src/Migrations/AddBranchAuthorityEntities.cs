#pragma warning disable CA1861 // Avoid constant arrays as arguments

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddBranchAuthorityEntities : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops these three tables with every row in them, so all recorded branch
            // access and its configuration is lost.
            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementAuthorityBranches");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserBranchAuthorities");
        }
    }
}
