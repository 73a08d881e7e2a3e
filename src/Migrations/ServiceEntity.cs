/*
 * Defines an Entity Framework Core migration for PostgreSQL. Up creates the AdminPanelServices
 * table, with its key, names, tenant, audit and soft-delete columns, and a unique index on Code.
 * Down removes that table again.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;
[DbContext(typeof(adminpanelDbContext))]
[Migration("20240523120000_ServiceEntity")]
public partial class ServiceEntity : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Code, HISCode and Name are required text columns. ServiceType is stored as a plain
        // integer. IsDeleted defaults to false, so rows inserted without it count as not deleted.
        // The timestamps are stored without a time zone, so any offset is not kept.
        migrationBuilder.CreateTable(
            name: "AdminPanelServices",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                Code = table.Column<string>(type: "text", nullable: false),
                HISCode = table.Column<string>(type: "text", nullable: false),
                Name = table.Column<string>(type: "text", nullable: false),
                ServiceType = table.Column<int>(type: "integer", nullable: false),
                IsProfile = table.Column<bool>(type: "boolean", nullable: true),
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
                // Id has no default value here, so each insert must supply its own uuid.
                table.PrimaryKey("PK_AdminPanelServices", x => x.Id);
            });

        // A service code is unique among all services.
        migrationBuilder.CreateIndex(
            name: "IX_AdminPanelServices_Code",
            table: "AdminPanelServices",
            column: "Code",
            unique: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes the Code index and every stored row, so no separate
        // DropIndex call is needed.
        migrationBuilder.DropTable(
            name: "AdminPanelServices");
    }
}
