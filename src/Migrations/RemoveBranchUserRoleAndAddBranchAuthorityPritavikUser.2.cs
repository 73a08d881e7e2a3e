using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20241027114344_RemoveBranchUserRoleAndAddBranchAuthorityPritavikUser")]
    public partial class RemoveBranchUserRoleAndAddBranchAuthorityPritavikUser : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates only the link table; the migration name mentions removing a branch user
            // role, but Up drops nothing, and no Down is shown to undo this table.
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
    }
}
