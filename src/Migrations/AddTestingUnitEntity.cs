/*
 * Applying this migration creates two PostgreSQL tables, a testing-unit table and a user table
 * linked to it, and reverting it drops both. Up creates the parent before the child, and Down
 * removes them in the reverse order, so the foreign key never refers to a table that does not
 * exist.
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
    [Migration("20240121140000_AddTestingUnitEntity")]
    public partial class AddTestingUnitEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The units table is created first because the users table's foreign key must have an
            // existing table to reference.
            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnits",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the table's only column, and its key is what TestingUnitId in the
                    // users table points at.
                    table.PrimaryKey("PK_AdminPanelTestingUnits", x => x.Id);
                });

            // Each user row belongs to one testing unit.
            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnitUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TestingUnitId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelTestingUnitUsers", x => x.Id);
                    // With Cascade, deleting a testing unit also deletes every user row whose
                    // TestingUnitId matches it.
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
            // The child table is dropped first, which removes its foreign key before the
            // referenced table goes.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnitUsers");

            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnits");
        }
    }
}
