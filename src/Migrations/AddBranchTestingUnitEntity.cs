/*
 * An Entity Framework Core migration that rebuilds the AdminPanelTestingUnitUsers table in both
 * directions. Up and Down each drop the table and create it again with the same two uuid columns
 * and the same cascading foreign key to AdminPanelTestingUnits, differing only in the primary key.
 * Because the drop comes first, applying or reverting discards every existing row.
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
    [Migration("20240121145019_AddBranchTestingUnitEntity")]
    public partial class AddBranchTestingUnitEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The users become an owned collection of their testing unit: the table of the previous
            // migration goes, with its rows, and is created again with the key below.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnitUsers");

            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnitUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TestingUnitId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The key is now the pair, so one user Id may appear once under each testing
                    // unit. For example, Id A in units 1 and 2 gives two valid rows. With
                    // TestingUnitId first, the key's index also serves lookups by unit.
                    table.PrimaryKey("PK_AdminPanelTestingUnitUsers", x => new { x.TestingUnitId, x.Id });
                    // Deleting a testing unit deletes its user rows.
                    table.ForeignKey(
                        name: "FK_AdminPanelTestingUnitUsers_AdminPanelTestingUnits_TestingUn~",
                        column: x => x.TestingUnitId,
                        principalTable: "AdminPanelTestingUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping first means rows keyed by the pair never have to fit the narrower key
            // restored below.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnitUsers");

            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnitUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TestingUnitId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // With Id alone as the key, each user Id can belong to only one testing unit.
                    table.PrimaryKey("PK_AdminPanelTestingUnitUsers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdminPanelTestingUnitUsers_AdminPanelTestingUnits_TestingUn~",
                        column: x => x.TestingUnitId,
                        principalTable: "AdminPanelTestingUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
