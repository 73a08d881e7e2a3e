/*
 * Splits a patient's title in AdminPanelPatients into a name column and a nullable GUID id column;
 * Down reverses both steps in the opposite order.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260218141738_ConvertPatientTitleToValueObject")]
    public partial class ConvertPatientTitleToValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename rather than a drop keeps each row's existing title text, which is now under
            // Title_TitleName.
            migrationBuilder.RenameColumn(
                name: "Title",
                table: "AdminPanelPatients",
                newName: "Title_TitleName");

            // Because the column is nullable, existing rows get null here and no default value is
            // needed.
            migrationBuilder.AddColumn<Guid>(
                name: "Title_TitleId",
                table: "AdminPanelPatients",
                type: "uuid",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any title ids stored since Up ran are lost here.
            migrationBuilder.DropColumn(
                name: "Title_TitleId",
                table: "AdminPanelPatients");

            // Puts the kept name values back under the original Title column.
            migrationBuilder.RenameColumn(
                name: "Title_TitleName",
                table: "AdminPanelPatients",
                newName: "Title");
        }
    }
}
