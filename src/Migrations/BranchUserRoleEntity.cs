#nullable disable

using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240128130000_BranchUserRoleEntity")]
    public partial class BranchUserRoleEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One row per user, branch and role; deleting a role deletes the rows that grant it.
            migrationBuilder.CreateTable(
                name: "AdminPanelBranchUserRole",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    RoleId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchUserRole", x => new { x.UserId, x.BranchId, x.RoleId });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchUserRole_AbpRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AbpRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchUserRole_RoleId",
                table: "AdminPanelBranchUserRole",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchUserRole_UserId_BranchId_RoleId",
                table: "AdminPanelBranchUserRole",
                columns: new[] { "UserId", "BranchId", "RoleId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelBranchUserRole");
        }
    }
}
