/*
 * An Entity Framework Core migration for PostgreSQL: Up adds a text column HIS_Code and a boolean
 * column IsFromHIS to the AppLocations table, and Down drops both to reverse it.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240118122604_HISLocationsEntity")]
    public partial class HISLocationsEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
// Nullable, so rows already in AppLocations simply hold null and no default is needed.
migrationBuilder.AddColumn<string>(
                name: "HIS_Code",
                table: "AppLocations",
                type: "text",
                nullable: true);

            // NOT NULL needs a value for existing rows; defaultValue false fills them so the
            // column can be added to a populated table.
            migrationBuilder.AddColumn<bool>(
                name: "IsFromHIS",
                table: "AppLocations",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
// Rolling back discards any data stored in these columns.
migrationBuilder.DropColumn(
                name: "HIS_Code",
                table: "AppLocations");

            migrationBuilder.DropColumn(
                name: "IsFromHIS",
                table: "AppLocations");
        }
    }
}
