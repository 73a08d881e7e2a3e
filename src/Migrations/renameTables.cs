/*
 * Renames the admin panel's patient, PritavikUser, doctor and branch-user-role tables from
 * singular to plural names on PostgreSQL, and replaces the PritavikUser branch-role table with a
 * new, empty plural one. Up drops the role foreign key and the primary keys, renames the tables
 * and their indexes, re-adds the keys under names built from the new table names, then creates the
 * new table and restores the foreign key. Down runs the same steps in mirror order with the names
 * swapped back. Each step names tables as they are at that point, so moving a step changes which
 * name it must use.
 */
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
    [Migration("20240128140412_renameTables")]
    public partial class renameTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The role foreign key is dropped first and re-added last under a name
            // built from the plural table name. Re-adding it only after the table and its keys
            // exist keeps the constraint pointing at the renamed table.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelBranchUserRole_AbpRoles_RoleId",
                table: "AdminPanelBranchUserRole");

            // The old table is dropped rather than renamed, so its rows are not carried over. The
            // CreateTable below makes an empty table under the plural name, and rolling back does
            // the same in reverse.
            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchRole");

            // Id alone becomes the key of the lab users below, so the unique constraint that kept it
            // unique for the dropped table's foreign key goes.
            migrationBuilder.DropUniqueConstraint(
                name: "AK_AdminPanelPritavikUser_Id",
                table: "AdminPanelPritavikUser");

            // Each primary key is dropped while its table still has the singular name. PostgreSQL
            // keeps a constraint's name when its table is renamed, so dropping the key here and
            // re-adding it after the rename gives names such as PK_AdminPanelPatients that follow
            // the plural table.
            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPatient",
                table: "AdminPanelPatient");

            // From here until the matching AddPrimaryKey below, the PritavikUser Id column carries
            // neither a key nor the unique constraint dropped above.
            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPritavikUser",
                table: "AdminPanelPritavikUser");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelDoctor",
                table: "AdminPanelDoctor");

            // This composite key is rebuilt below over the same three columns in the same order.
            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelBranchUserRole",
                table: "AdminPanelBranchUserRole");

            // A rename keeps every row, column and index; only the name changes. Patient data
            // therefore survives, unlike the rows of the branch-role table dropped above.
            migrationBuilder.RenameTable(
                name: "AdminPanelPatient", 
                newName: "AdminPanelPatients");

            migrationBuilder.RenameTable(
                name: "AdminPanelPritavikUser",
                newName: "AdminPanelPritavikUsers");

            migrationBuilder.RenameTable(
                name: "AdminPanelDoctor",
                newName: "AdminPanelDoctors");

            // This rename must run before the foreign key is re-added at the end of Up, because
            // that step names the plural table.
            migrationBuilder.RenameTable(
                name: "AdminPanelBranchUserRole",
                newName: "AdminPanelBranchUserRoles");

            // PostgreSQL does not rename indexes along with their table, so each index is renamed
            // explicitly. The table argument already uses the plural name because all four renames
            // above ran first.
            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelPatient_UserId", 
                table: "AdminPanelPatients",
                newName: "IX_AdminPanelPatients_UserId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelPritavikUser_UserId",
                table: "AdminPanelPritavikUsers",
                newName: "IX_AdminPanelPritavikUsers_UserId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelDoctor_UserId",
                table: "AdminPanelDoctors",
                newName: "IX_AdminPanelDoctors_UserId");

            // The three-column index and the RoleId index below both stay on the same table, and
            // only their names change.
            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelBranchUserRole_UserId_BranchId_RoleId",
                table: "AdminPanelBranchUserRoles",
                newName: "IX_AdminPanelBranchUserRoles_UserId_BranchId_RoleId");

            // This index covers RoleId, the column the role foreign key uses when it is re-added
            // at the end of Up.
            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelBranchUserRole_RoleId",
                table: "AdminPanelBranchUserRoles",
                newName: "IX_AdminPanelBranchUserRoles_RoleId");

            // Keys are re-added only after the renames so that their names follow the plural
            // tables. Id values are untouched, so no existing row changes its key.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPatients",
                table: "AdminPanelPatients", 
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPritavikUsers",
                table: "AdminPanelPritavikUsers",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctors",
                table: "AdminPanelDoctors",
                column: "Id");

            // The key makes each UserId, BranchId and RoleId combination unique. For example, a
            // second row with the same three Guids as an existing row is rejected, even if it
            // belongs to a different branch name.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelBranchUserRoles", 
                table: "AdminPanelBranchUserRoles",
                columns: new[] { "UserId", "BranchId", "RoleId" });

            // Serial is an identity column filled by the database unless a value is given. The new
            // table lists its columns in a different order from the old one dropped above, which
            // does not affect stored data.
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
                    // Unlike BranchUserRoles, this table is keyed only by its Guid Id, so the same
                    // user, branch and role may appear in more than one row.
                    table.PrimaryKey("PK_AdminPanelPritavikUserBranchRoles", x => x.Id);
                });

            // Cascade means deleting a row from AbpRoles also deletes every
            // AdminPanelBranchUserRoles row whose RoleId points at it.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelBranchUserRoles_AbpRoles_RoleId",
                table: "AdminPanelBranchUserRoles",
                column: "RoleId",
                principalTable: "AbpRoles",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first, mirroring Up, so the table it sits on can be renamed
            // back and its key rebuilt before the constraint returns at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelBranchUserRoles_AbpRoles_RoleId",
                table: "AdminPanelBranchUserRoles");

            // Any rows in this table are lost on rollback, because the singular table is recreated
            // empty at the end of Down.
            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchRoles");

            // Plural key names are dropped before the renames for the same reason as in Up.
            // Without this, the singular tables would keep constraint names built from the plural
            // table names.
            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPatients",
                table: "AdminPanelPatients");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPritavikUsers",
                table: "AdminPanelPritavikUsers");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelDoctors",
                table: "AdminPanelDoctors");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelBranchUserRoles",
                table: "AdminPanelBranchUserRoles");

            // From this rename onward, every step addresses the singular table names.
            migrationBuilder.RenameTable(
                name: "AdminPanelPatients",
                newName: "AdminPanelPatient");

            migrationBuilder.RenameTable(
                name: "AdminPanelPritavikUsers",
                newName: "AdminPanelPritavikUser");

            migrationBuilder.RenameTable(
                name: "AdminPanelDoctors",
                newName: "AdminPanelDoctor");

            migrationBuilder.RenameTable(
                name: "AdminPanelBranchUserRoles",
                newName: "AdminPanelBranchUserRole");

            // These steps use the singular table names because the tables were already renamed
            // back above.
            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelPatients_UserId",
                table: "AdminPanelPatient",
                newName: "IX_AdminPanelPatient_UserId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelPritavikUsers_UserId",
                table: "AdminPanelPritavikUser",
                newName: "IX_AdminPanelPritavikUser_UserId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelDoctors_UserId",
                table: "AdminPanelDoctor",
                newName: "IX_AdminPanelDoctor_UserId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelBranchUserRoles_UserId_BranchId_RoleId",
                table: "AdminPanelBranchUserRole",
                newName: "IX_AdminPanelBranchUserRole_UserId_BranchId_RoleId");

            migrationBuilder.RenameIndex(
                name: "IX_AdminPanelBranchUserRoles_RoleId",
                table: "AdminPanelBranchUserRole",
                newName: "IX_AdminPanelBranchUserRole_RoleId");

            // Keys are re-added after the renames, so their names follow the singular tables
            // again.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPatient",
                table: "AdminPanelPatient",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPritavikUser",
                table: "AdminPanelPritavikUser",
                column: "Id");

            // This restores the unique constraint Up dropped, so the PritavikUser Id column again
            // carries both its primary key and this constraint, as it did before Up ran.
            migrationBuilder.AddUniqueConstraint(
                name: "AK_AdminPanelPritavikUser_Id",
                table: "AdminPanelPritavikUser",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctor",
                table: "AdminPanelDoctor",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelBranchUserRole",
                table: "AdminPanelBranchUserRole", 
                columns: new[] { "UserId", "BranchId", "RoleId" });

            // This recreates the singular branch-role table with its old column order, and it
            // starts empty. Unlike the CreateTable in Up, this call passes no constraints block.
            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserBranchRole",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Serial = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchName = table.Column<string>(type: "text", nullable: false),
                    RoleId = table.Column<Guid>(type: "uuid", nullable: false),
                    RoleName = table.Column<string>(type: "text", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false)
                });

            // This must stay last, after the singular table and its key exist, and must keep the
            // singular name that Up drops first.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelBranchUserRole_AbpRoles_RoleId",
                table: "AdminPanelBranchUserRole", 
                column: "RoleId",
                principalTable: "AbpRoles",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
