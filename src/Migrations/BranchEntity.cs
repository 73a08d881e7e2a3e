using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class BranchEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "AdminPanelBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    BranchCode = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelBranches", x => x.Id);
                });

            // The branch's contact details, HIS locations, testing units and working times are
            // owned by the branch: deleting a branch deletes its rows in these tables.
            migrationBuilder.CreateTable(
                name: "AdminPanelBranchContactInfo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchCode = table.Column<string>(type: "text", nullable: false),
                    ContactInfoId = table.Column<Guid>(type: "uuid", nullable: false),
                    ContactInfoTypeName = table.Column<string>(type: "text", nullable: false),
                    ContactInfoValue = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchContactInfo", x => new { x.BranchId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchContactInfo_AdminPanelBranches_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchHISLocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    HISLocationName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchHISLocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchHISLocations_AdminPanelBranches_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchHISLocations_BranchId",
                table: "AdminPanelBranchHISLocations",
                column: "BranchId");

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchTestingUnits",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchTestingUnits", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchTestingUnits_AdminPanelBranches_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchTestingUnits_BranchId",
                table: "AdminPanelBranchTestingUnits",
                column: "BranchId");

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchWorkingTimes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchCode = table.Column<string>(type: "text", nullable: false),
                    WorkingTimeId = table.Column<Guid>(type: "uuid", nullable: false),
                    Day = table.Column<int>(type: "integer", nullable: false),
                    Start = table.Column<TimeSpan>(type: "interval", nullable: false),
                    End = table.Column<TimeSpan>(type: "interval", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchWorkingTimes", x => new { x.BranchId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchWorkingTimes_AdminPanelBranches_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
