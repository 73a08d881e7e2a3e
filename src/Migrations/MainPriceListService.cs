/*
 * Changes a PostgreSQL schema managed by Entity Framework Core: Up replaces the
 * AdminPanelMainPriceListServices table with a wider one keyed by Id alone, adds the
 * AppMainCategories table and rewrites the CreationTime of fifteen AbpPermissionGrants rows, and
 * Down reverses each of those steps. Each method only queues operations on the MigrationBuilder.
 * The helper NameGrantColumnTypes then walks that queue and sets column types on every
 * UpdateDataOperation in it. Because the helper sees only what was queued before it runs, both
 * methods call it after their last UpdateData. The table swap loses data in both directions, since
 * each direction drops the table before creating the other shape.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240806133234_MainPriceListService")]
    public partial class MainPriceListService : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The price list services become entities of their own, each with a copy of its price
            // list and service: the owned table of MainPriceListEntity goes, with its rows, and is
            // created again keyed by Id alone.
            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListServices");

            // The new table stores price list and service data in columns prefixed MainPriceList_
            // and Service_ and has no foreign key, so no constraint ties MainPriceList_Id to
            // AdminPanelMainPriceLists, and deleting a price list leaves these rows in place.
            // MainPriceList_Id and its Code and Name may be null, while Service_Id, Service_Name
            // and Service_ServiceType are required. Service_ServiceType holds a byte in a smallint
            // column. IsDeleted gets a database default of false.
            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ServicePrice = table.Column<decimal>(type: "numeric", nullable: false),
                    MainPriceList_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    MainPriceList_Code = table.Column<string>(type: "text", nullable: true),
                    MainPriceList_Name = table.Column<string>(type: "text", nullable: true),
                    Service_Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Service_Name = table.Column<string>(type: "text", nullable: false),
                    Service_ServiceType = table.Column<byte>(type: "smallint", nullable: false),
                    Service_IsProfile = table.Column<bool>(type: "boolean", nullable: true),
                    Service_Location_Code = table.Column<string>(type: "text", nullable: true),
                    Service_RequestType_Code = table.Column<string>(type: "text", nullable: true),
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
                    // Id alone is the key, so two rows may name the same price list and service,
                    // and nothing in this table stops such duplicates.
                    table.PrimaryKey("PK_AdminPanelMainPriceListServices", x => x.Id);
                });

            // AppMainCategories has no foreign keys. Name is required and at most 50 characters,
            // and TenantId and BranchId are nullable, so a row may belong to no tenant or branch.
            // Its times are timestamp with time zone and ExtraProperties is jsonb, unlike the
            // services table above. IsDeleted here has no database default.
            migrationBuilder.CreateTable(
                name: "AppMainCategories",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                    ExtraProperties = table.Column<string>(type: "jsonb", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: true),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp with time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the only key and no unique index covers Name, so two categories may
                    // share a name.
                    table.PrimaryKey("PK_AppMainCategories", x => x.Id);
                });

            // Each of these fifteen updates sets one grant's CreationTime, found by its Id, to a
            // fixed instant built from whole milliseconds plus ticks of 100 ns: here 303 ms and
            // 7467 ticks give 13:32:33.3037467. The key and column types these operations need are
            // filled in later by NameGrantColumnTypes.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("01479bc6-1b5f-59da-8c27-3a006418fa5b"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7467));

            // Values in this run differ only in their ticks, which range from 6743 for the Id
            // starting d55676d3 to 7506 for the one starting af7a3094, a spread of 763 ticks or
            // 76.3 microseconds.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("058fa1cc-5d37-bdb9-994f-3a00152a1e70"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6977));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("171f1313-cab5-4d6c-a666-b07b4ad08475"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6867));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("333541e8-9fe8-4749-9bf5-7a008dbf5f7b"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6898));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("3c7507d1-03f6-b727-216f-3a00c8f14da0"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7429));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("48ed11cd-f132-eb46-70da-3a0067b650ba"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6998));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("59dbfc58-a7b0-495b-ba6d-7c4a59f7f363"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7152));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("79366601-5752-9679-1e5b-117349f95d4f"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7220));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("805344c2-14d4-402f-a305-06f910f2d011"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7310));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("a59124ca-dde8-6af8-3653-3a0073b3ef81"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6905));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("af7a3094-e25d-9e08-24a7-3a0073b52a0b"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7506));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("b3e54192-619d-9dd6-4d45-3a006415a538"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6932));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("c867f162-1c37-fc8d-0585-3a00764e12b6"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7402));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("d55676d3-9677-aae7-eed9-3a006419d19a"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(6743));

            // Last of the fifteen updates. Any grant update added later must stay above the helper
            // call below so that it receives its column types.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("dbd39277-c03c-8205-1d36-3a0073a7e50b"),
                column: "CreationTime",
                value: new DateTime(2024, 8, 6, 13, 32, 33, 303, DateTimeKind.Utc).AddTicks(7230));

            // Runs after all fifteen UpdateData calls, because it changes only operations already
            // in migrationBuilder.Operations. If it were placed before them, the updates would
            // carry no column types.
            NameGrantColumnTypes(migrationBuilder);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback removes the whole table, so every main price list service row is lost; the
            // owned table of the earlier shape is created again at the end of Down.
            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListServices");

            // This migration's Up creates AppMainCategories, so rolling back drops every category
            // along with the table.
            migrationBuilder.DropTable(
                name: "AppMainCategories");

            // These fifteen updates put back the CreationTime values that Up replaced, one per
            // grant Id, and Up and Down list the same Ids in the same order. For this row, 620 ms
            // and 4763 ticks give 13:09:51.6204763.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("01479bc6-1b5f-59da-8c27-3a006418fa5b"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(4763));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("058fa1cc-5d37-bdb9-994f-3a00152a1e70"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3876));

            // Restored values all fall about 620 ms into 13:09:51, with ticks from 3746 to 4763,
            // so they span 1017 ticks or 101.7 microseconds.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("171f1313-cab5-4d6c-a666-b07b4ad08475"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3786));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("333541e8-9fe8-4749-9bf5-7a008dbf5f7b"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3994));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("3c7507d1-03f6-b727-216f-3a00c8f14da0"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3857));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("48ed11cd-f132-eb46-70da-3a0067b650ba"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3897));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("59dbfc58-a7b0-495b-ba6d-7c4a59f7f363"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3953));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("79366601-5752-9679-1e5b-117349f95d4f"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(4036));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("805344c2-14d4-402f-a305-06f910f2d011"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(4077));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("a59124ca-dde8-6af8-3653-3a0073b3ef81"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3866));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("af7a3094-e25d-9e08-24a7-3a0073b52a0b"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(4100));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("b3e54192-619d-9dd6-4d45-3a006415a538"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3877));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("c867f162-1c37-fc8d-0585-3a00764e12b6"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3922));

            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("d55676d3-9677-aae7-eed9-3a006419d19a"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(3746));

            // Last update of Down. An update added below the helper call would not receive its
            // column types.
            migrationBuilder.UpdateData(
                table: "AbpPermissionGrants",
                keyColumn: "Id",
                keyValue: new Guid("dbd39277-c03c-8205-1d36-3a0073a7e50b"),
                column: "CreationTime",
                value: new DateTime(2024, 7, 11, 13, 9, 51, 620, DateTimeKind.Utc).AddTicks(4017));

            // Called after every UpdateData and before the CreateTable below. CreateTable queues a
            // CreateTableOperation, which the OfType filter in the helper skips, so the order
            // between those two does not matter.
            NameGrantColumnTypes(migrationBuilder);

            // The owned table of MainPriceListEntity comes back empty.
            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The earlier shape keys each row by its price list and its own Id together,
                    // so one Id may appear under different price lists.
                    table.PrimaryKey("PK_AdminPanelMainPriceListServices", x => new { x.MainPriceListId, x.Id });
                    // Cascade delete removes a price list's rows along with it. The constraint
                    // name is exactly 63 characters, the PostgreSQL identifier limit, so a longer
                    // name would be truncated by the database.
                    table.ForeignKey(
                        name: "FK_AdminPanelMainPriceListServices_AdminPanelMainPriceLists_Ma~",
                        column: x => x.MainPriceListId,
                        principalTable: "AdminPanelMainPriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Names the key and column types of the grant updates: no entity of this context maps
        /// AbpPermissionGrants, so they cannot be read from the model.
        /// </summary>
        private static void NameGrantColumnTypes(MigrationBuilder migrationBuilder)
        {
            // Walks every operation queued so far in the calling direction and picks out only
            // UpdateDataOperation instances, leaving CreateTable and DropTable operations
            // untouched. Any UpdateData queued in this migration, whatever its table, would get
            // these same types.
            foreach (var operation in migrationBuilder.Operations.OfType<UpdateDataOperation>())
            {
                // One entry, matching the single Id key column of each update. The types line up
                // with the key columns by position, so a key of two columns would need two
                // entries.
                operation.KeyColumnTypes = new[] { "uuid" };
                // One entry for the single CreationTime column each update sets. It is timestamp
                // without time zone, the same type the services table uses for its audit times.
                operation.ColumnTypes = new[] { "timestamp without time zone" };
            }
        }
    }
}
