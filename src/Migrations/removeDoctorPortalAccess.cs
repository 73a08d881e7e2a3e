/*
 * Drops four doctor portal-login columns from the AdminPanelDoctors table in Up and adds them back
 * in Down. Dropping a column discards its stored values, so Down restores only the columns and
 * never the data.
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
    [Migration("20240627103011_removeDoctorPortalAccess")]
    public partial class removeDoctorPortalAccess : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each drop stands alone, and none of them depends on another, so their order does not
            // matter.
            migrationBuilder.DropColumn(
                name: "AccessPortal",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "LoginPassword",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "LoginUserId",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "LoginUserName",
                table: "AdminPanelDoctors");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so a default of false is needed to fill the rows already
            // in the table.
            migrationBuilder.AddColumn<bool>(
                name: "AccessPortal",
                table: "AdminPanelDoctors",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Nullable, so rows that already exist get null here rather than the values Up
            // removed.
            migrationBuilder.AddColumn<string>(
                name: "LoginPassword",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // Also nullable, so restored rows have no user id until one is written again.
            migrationBuilder.AddColumn<Guid>(
                name: "LoginUserId",
                table: "AdminPanelDoctors",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LoginUserName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);
        }
    }
}
