using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20231225134449_UsersPasswordAndLoginDate")]
    public partial class UsersPasswordAndLoginDate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The extension property the identity user carries for its last login; null until the
            // user first signs in.
            migrationBuilder.AddColumn<DateTime>(
                name: "LastLoginDate",
                table: "AbpUsers",
                type: "timestamp without time zone",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "LastLoginDate",
                table: "AbpUsers");
        }
    }
}
