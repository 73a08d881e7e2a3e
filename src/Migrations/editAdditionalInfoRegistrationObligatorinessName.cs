/*
 * EF Core migration that renames one column of the AdminPanelAdditionalInfoTypes table from
 * RegisterationObligatoriness to RegistrationObligatoriness, with Down renaming it back so the
 * migration can be reverted.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250625173307_editAdditionalInfoRegistrationObligatorinessName")]
    public partial class editAdditionalInfoRegistrationObligatorinessName : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename, not drop-and-add, so existing rows keep their values and the column type
            // is unchanged.
            migrationBuilder.RenameColumn(
                name: "RegisterationObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "RegistrationObligatoriness");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Exactly inverts Up, so rolling back restores the earlier column name.
            migrationBuilder.RenameColumn(
                name: "RegistrationObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "RegisterationObligatoriness");
        }
    }
}
