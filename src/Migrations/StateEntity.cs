/*
 * Defines an Entity Framework Core migration that adds a table of states to the admin panel
 * database, with column types written for PostgreSQL. Up creates the table and Down drops it, so
 * rolling this migration back undoes exactly what applying it did. The DbContext and Migration
 * attributes bind the class to adminpanelDbContext and give it the id the migrations history uses
 * to order and track it.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240501135711_StateEntity")]
    public partial class StateEntity : Migration
    {
        /// <summary>
        /// Holds no setup; all the schema work happens in Up and Down.
        /// </summary>
        public StateEntity()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each state keeps a copy of its country's id and name.
            migrationBuilder.CreateTable(
                name: "AdminPanelStates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    StateName = table.Column<string>(type: "text", nullable: false),
                    Country_CountryId = table.Column<Guid>(type: "uuid", nullable: true),
                    Country_CountryName = table.Column<string>(type: "text", nullable: true),
                    ExtraProperties = table.Column<string>(type: "text", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id gets a constraint here; Country_CountryId has no foreign key or
                    // index, so the database does not check that the country exists.
                    table.PrimaryKey("PK_AdminPanelStates", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes every state row, including rows already soft-deleted
            // through IsDeleted.
            migrationBuilder.DropTable(
                name: "AdminPanelStates");
        }
    }
}
