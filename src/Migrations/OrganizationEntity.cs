/*
 * Entity Framework Core migration that adds a PostgreSQL table for organization records, carrying
 * a name, an optional login id, audit columns and soft-delete columns. Up builds the table and
 * Down removes it again, so the two must stay exact inverses for rollback to work.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240418143850_OrganizationEntity")]
    public partial class OrganizationEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Name is the only required text column. IsDeleted defaults to false in the database,
            // so rows inserted without it count as not deleted. ConcurrencyStamp is capped at 40
            // characters. Timestamps carry no time zone offset.
            migrationBuilder.CreateTable(
                name: "AdminPanelOrganizations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    LoginId = table.Column<string>(type: "text", nullable: true),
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
                    // Id is the only key, and no other index is created, so lookups by Name or
                    // LoginId scan the table.
                    table.PrimaryKey("PK_AdminPanelOrganizations", x => x.Id);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored organization row, so rolling back loses that
            // data.
            migrationBuilder.DropTable(
                name: "AdminPanelOrganizations");
        }
    }
}
