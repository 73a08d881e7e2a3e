using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240418143850_OrganizationEntity")]
    public partial class OrganizationEntity : Migration
    {
        /// <summary>
        /// Reverts this migration by dropping the organizations table; any organization rows stored
        /// there are lost and are not restored by reapplying Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Table name must match the name Up created.
            migrationBuilder.DropTable(
                name: "AdminPanelOrganizations");
        }
    }
}
