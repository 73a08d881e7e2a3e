/*
 * Rolls back an Entity Framework Core migration by removing the AdminPanelCoveragePlanServices
 * table from the database.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddCoveragePlanServiceEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row it holds, so rolling back loses that
            // stored data.
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServices");
        }
    }
}
