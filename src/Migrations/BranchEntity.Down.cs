using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240114120000_BranchEntity")]
    partial class BranchEntity
    {

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelBranchContactInfo");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchHISLocations");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchTestingUnits");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchWorkingTimes");

            // Dropped last, after the four tables above. PostgreSQL refuses to drop a table while
            // a foreign key in another table still references it.
            migrationBuilder.DropTable(
                name: "AdminPanelBranches");
        }
    }
}
