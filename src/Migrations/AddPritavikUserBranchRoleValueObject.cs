/*
 * Entity Framework Core migration for PostgreSQL that moves each user's branch and role out of
 * AdminPanelPritavikUser into a child table, AdminPanelPritavikUserBranchRole, linked back by
 * PritavikUserId with cascade delete. Up drops the old key and columns, adds PritavikUserId,
 * rekeys the user table and creates the child table. Down undoes these steps in reverse order.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
[DbContext(typeof(adminpanelDbContext))]
[Migration("20240124154634_AddPritavikUserBranchRoleValueObject")]
public partial class AddPritavikUserBranchRoleValueObject : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old key spans BranchId and PritavikRoleId, so it has to be dropped before those
        // columns can be removed.
        migrationBuilder.DropPrimaryKey(
            name: "PK_AdminPanelPritavikUser",
            table: "AdminPanelPritavikUser");

        // Dropping the column drops its values too; nothing here copies them into the new table.
        migrationBuilder.DropColumn(
            name: "BranchId",
            table: "AdminPanelPritavikUser");

        migrationBuilder.DropColumn(
            name: "PritavikRoleId",
            table: "AdminPanelPritavikUser");

        // A non-null column added to a table that already has rows needs a default;
        // gen_random_uuid() gives each existing row its own value.
        migrationBuilder.AddColumn<Guid>(
            name: "PritavikUserId",
            table: "AdminPanelPritavikUser",
            type: "uuid",
            nullable: false,
            defaultValueSql: "gen_random_uuid()");

        // Runs after PritavikUserId exists, since the key includes it.
        migrationBuilder.AddPrimaryKey(
            name: "PK_AdminPanelPritavikUser",
            table: "AdminPanelPritavikUser",
            columns: new[] { "Id", "PritavikUserId" });

        migrationBuilder.CreateTable(
            name: "AdminPanelPritavikUserBranchRole",
            columns: table => new
            {
                PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false),
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                RoleId = table.Column<Guid>(type: "uuid", nullable: false),
                BranchId = table.Column<Guid>(type: "uuid", nullable: false)
            },
            constraints: table =>
            {
                // The two-column key lets one user own many branch-role rows, each told apart by
                // its own Id.
                table.PrimaryKey("PK_AdminPanelPritavikUserBranchRole", x => new { x.PritavikUserId, x.Id });
                // Deleting a user row deletes its branch-role rows with it.
                table.ForeignKey(
                    name: "FK_AdminPanelPritavikUserBranchRole_AdminPanelPritavikUser_PritavikUserId",
                    column: x => x.PritavikUserId,
                    principalTable: "AdminPanelPritavikUser",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the child table first removes its foreign key before the user table is
        // reshaped.
        migrationBuilder.DropTable(
            name: "AdminPanelPritavikUserBranchRole");

        migrationBuilder.DropPrimaryKey(
            name: "PK_AdminPanelPritavikUser",
            table: "AdminPanelPritavikUser");

        migrationBuilder.DropColumn(
            name: "PritavikUserId",
            table: "AdminPanelPritavikUser");

        // Existing rows get the default here, not their former branch.
        migrationBuilder.AddColumn<Guid>(
            name: "BranchId",
            table: "AdminPanelPritavikUser",
            type: "uuid",
            nullable: false,
            defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

        // Every existing row gets this same fixed role value from the SQL literal.
        migrationBuilder.AddColumn<Guid>(
            name: "PritavikRoleId",
            table: "AdminPanelPritavikUser",
            type: "uuid",
            nullable: false,
            defaultValueSql: "'B2029256-658E-412E-87AD-56A6C7E195D1'");

        migrationBuilder.AddPrimaryKey(
            name: "PK_AdminPanelPritavikUser",
            table: "AdminPanelPritavikUser",
            columns: new[] { "Id", "BranchId", "PritavikRoleId" });
    }
}
