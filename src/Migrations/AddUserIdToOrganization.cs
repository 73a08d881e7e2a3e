/*
 * Renames the login column of AdminPanelOrganizations and adds a nullable UserId column through
 * Entity Framework Core; Down undoes both steps in reverse order.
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
    [Migration("20240430083306_AddUserIdToOrganization")]
    public partial class AddUserIdToOrganization : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the values already stored, which dropping and re-adding the column
            // would lose.
            migrationBuilder.RenameColumn(
                name: "LoginId",
                table: "AdminPanelOrganizations",
                newName: "LoginUserName");

            // Being nullable, existing rows simply receive null, so no default value is needed.
            migrationBuilder.AddColumn<Guid>(
                name: "UserId",
                table: "AdminPanelOrganizations",
                type: "uuid",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored UserId values are discarded on rollback.
            migrationBuilder.DropColumn(
                name: "UserId",
                table: "AdminPanelOrganizations");

            // Restores the old name with its values intact.
            migrationBuilder.RenameColumn(
                name: "LoginUserName",
                table: "AdminPanelOrganizations",
                newName: "LoginId");
        }
    }
}
