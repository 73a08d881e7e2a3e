using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class RemoveBranchUserRoleAndAddBranchAuthorityPritavikUser : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Branch roles of users give way to branch authorities: the branch user role table and
            // the lab users' branch role table go, with their rows, and the latter is created
            // again as the lab user's collection of branch authorities.
            migrationBuilder.DropTable(
                name: "AdminPanelBranchUserRoles");

            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchRoles");

            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserBranchRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Composite key leads with PritavikUserId, so rows for one user sit together in
                    // the key index; Id alone need not be unique across users.
                    table.PrimaryKey("PK_AdminPanelPritavikUserBranchRoles", x => new { x.PritavikUserId, x.Id });
                    // Cascade delete removes a user's branch role rows when the
                    // AdminPanelPritavikUsers row is deleted.
                    table.ForeignKey(
                        name: "FK_AdminPanelPritavikUserBranchRoles_AdminPanelPritavikUsers_PritavikUserId",
                        column: x => x.PritavikUserId,
                        principalTable: "AdminPanelPritavikUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchRoles");

            // Both tables come back empty, as renameTables left them.
            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserBranchRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Serial = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    RoleId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchName = table.Column<string>(type: "text", nullable: false),
                    RoleName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelPritavikUserBranchRoles", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchUserRoles",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    RoleId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchUserRoles", x => new { x.UserId, x.BranchId, x.RoleId });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchUserRoles_AbpRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AbpRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchUserRoles_RoleId",
                table: "AdminPanelBranchUserRoles",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchUserRoles_UserId_BranchId_RoleId",
                table: "AdminPanelBranchUserRoles",
                columns: new[] { "UserId", "BranchId", "RoleId" });
        }
    }
}
