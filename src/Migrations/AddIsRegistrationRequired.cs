/*
 * An Entity Framework Core migration that adds a required byte column, stored as smallint, to
 * AdminPanelAdditionalInfoTypes and removes it again on rollback.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240307101551_AddIsRegistrationRequired")]
    public partial class AddIsRegistrationRequired : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of 0 fills every existing row when
            // the column is added.
            migrationBuilder.AddColumn<byte>(
                name: "IsRegisterationRequired",
                table: "AdminPanelAdditionalInfoTypes",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards the stored flags, and applying Up again resets every row to 0.
            migrationBuilder.DropColumn(
                name: "IsRegisterationRequired",
                table: "AdminPanelAdditionalInfoTypes");
        }
    }
}
