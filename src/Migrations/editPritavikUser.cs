/*
 * An EF Core migration that reshapes the AdminPanelPritavikUsers table. Up renames two name
 * columns and adds a required GivenName text column. Down undoes these steps in reverse order.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240625075918_editPritavikUser")]
    public partial class editPritavikUser : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps each row's data, so values stored under SurName stay in place and are
            // now read as MiddleName.
            migrationBuilder.RenameColumn(
                name: "SurName",
                table: "AdminPanelPritavikUsers",
                newName: "MiddleName");

            migrationBuilder.RenameColumn(
                name: "Name",
                table: "AdminPanelPritavikUsers",
                newName: "LastName");

            // A non-nullable column added to a table that already has rows needs a default value,
            // and every existing row receives it.
            migrationBuilder.AddColumn<string>(
                name: "GivenName",
                table: "AdminPanelPritavikUsers",
                type: "text",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any data stored in GivenName.
            migrationBuilder.DropColumn(
                name: "GivenName",
                table: "AdminPanelPritavikUsers");

            migrationBuilder.RenameColumn(
                name: "MiddleName",
                table: "AdminPanelPritavikUsers",
                newName: "SurName");

            // This restores the original column name, so LastName data is read as Name again.
            migrationBuilder.RenameColumn(
                name: "LastName",
                table: "AdminPanelPritavikUsers",
                newName: "Name");
        }
    }
}
