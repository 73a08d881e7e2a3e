/*
 * Builds the database schema for main price lists when this EF Core migration is applied to
 * PostgreSQL. Up first creates the price list table, then two child tables that each point to it
 * through MainPriceListId with cascading deletes. The parent must come first because both child
 * foreign keys refer to its Id column. The columns use Npgsql types such as uuid, bytea, numeric
 * and timestamp without time zone.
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
    public partial class MainPriceListEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Parent table, with audit and soft-delete columns beside Code and Name. TenantId is
            // nullable, so a row may belong to no tenant. IsDeleted defaults to false in the
            // database, so an insert that leaves it out creates a live row. ConcurrencyStamp is
            // limited to 40 characters. The three time columns store no offset, so any zone
            // handling rests with the code that writes them.
            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceLists",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    Code = table.Column<string>(type: "text", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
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
                    // The key is Id alone, so every price list needs a distinct Guid. Both child
                    // tables reference this column.
                    table.PrimaryKey("PK_AdminPanelMainPriceLists", x => x.Id);
                });

            // A price list code is unique among all price lists.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelMainPriceLists_Code",
                table: "AdminPanelMainPriceLists",
                column: "Code",
                unique: true);

            // The price list's services, owned by the price list and deleted with it.
            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the pair (MainPriceListId, Id), so the same service Id may appear
                    // once under each price list but not twice under one. With MainPriceListId as
                    // the leading column, the key's index also serves lookups of all services for
                    // one price list.
                    table.PrimaryKey("PK_AdminPanelMainPriceListServices", x => new { x.MainPriceListId, x.Id });
                    // The constraint name is cut to 63 characters, PostgreSQL's identifier limit,
                    // and it ends in a tilde. Any later migration that drops or changes this key
                    // must use this exact name. Cascade runs only on a real SQL DELETE of the
                    // price list row; setting IsDeleted is an update and leaves the services in
                    // place.
                    table.ForeignKey(
                        name: "FK_AdminPanelMainPriceListServices_AdminPanelMainPriceLists_Ma~",
                        column: x => x.MainPriceListId,
                        principalTable: "AdminPanelMainPriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Log rows for a price list. Every column is non-nullable, and none has a default. An
            // insert must therefore supply each Guid, byte array, number and flag, or the database
            // rejects it. Monetary fields differ in type: BasePrice is a bigint, while
            // PricePerSite and VialCapacity are unbounded numeric.
            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListId = table.Column<Guid>(type: "uuid", nullable: false),
                    SwitchType = table.Column<Guid>(type: "uuid", nullable: false),
                    Type = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceSampleId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceContainerId = table.Column<Guid>(type: "uuid", nullable: false),
                    TubeType = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceContainerLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServicePackageId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServicePackageLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceCodeId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceCodeLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceLevel = table.Column<byte[]>(type: "bytea", nullable: false),
                    ServiceDetail = table.Column<byte[]>(type: "bytea", nullable: false),
                    BasePrice = table.Column<long>(type: "bigint", nullable: false),
                    PricePerSite = table.Column<decimal>(type: "numeric", nullable: false),
                    Unit = table.Column<byte[]>(type: "bytea", nullable: false),
                    TitrationTUBEContainer = table.Column<byte[]>(type: "bytea", nullable: false),
                    AbsorptionRate = table.Column<byte[]>(type: "bytea", nullable: false),
                    VialCapacity = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantity = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumInitialCoA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumFinalCoA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumTfA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumTfC = table.Column<byte[]>(type: "bytea", nullable: false),
                    NominalH1 = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumH1 = table.Column<byte[]>(type: "bytea", nullable: false),
                    NominalH2 = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumH2 = table.Column<byte[]>(type: "bytea", nullable: false),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    // Unlike the services table, the key here is Id alone. A log Id must therefore
                    // be unique across all price lists, not only within one.
                    table.PrimaryKey("PK_AdminPanelMainPriceListLogs", x => x.Id);
                    // This constraint name is also cut to the 63-character limit. As with
                    // services, deleting a price list row removes its logs, but a soft delete
                    // through IsDeleted keeps them.
                    table.ForeignKey(
                        name: "FK_AdminPanelMainPriceListLogs_AdminPanelMainPriceLists_MainPr~",
                        column: x => x.MainPriceListId,
                        principalTable: "AdminPanelMainPriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
