/*
 * An Entity Framework Core migration that removes the Age column from the AdminPanelPatients table
 * when applied and adds it back when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240701090032_removePatientAge")]
    public partial class removePatientAge : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored age value, so rolling back cannot recover
            // them.
            migrationBuilder.DropColumn(
                name: "Age",
                table: "AdminPanelPatients");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as a non-null integer, so existing rows need the default of 0
            // to satisfy the constraint.
            migrationBuilder.AddColumn<int>(
                name: "Age",
                table: "AdminPanelPatients",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }
    }
}
