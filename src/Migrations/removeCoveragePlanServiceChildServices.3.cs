using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250625182934_removeCoveragePlanServiceChildServices")]
    public partial class removeCoveragePlanServiceChildServices : Migration
    {
        /// <summary>
        /// Column names are used exactly as spelled here and must match the mapped model.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the child services table, each row tied to one existing coverage plan
            // service.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServiceChildServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ChildSerivceId = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    LimitisAppliedtoEachFamilyMember = table.Column<bool>(type: "boolean", nullable: true),
                    IsCountAllowed = table.Column<bool>(type: "boolean", nullable: false),
                    SubLimit = table.Column<int>(type: "integer", nullable: true),
                    SubLimitType = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    // The key is composite, so Id alone need not be unique across different plan
                    // services; lookups and joins must use both CoveragePlanServiceId and Id.
                    table.PrimaryKey("PK_AdminPanelCoveragePlanServiceChildServices", x => new { x.CoveragePlanServiceId, x.Id });
                    // Cascade delete means removing a coverage plan service deletes all its child
                    // service rows with it.
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanServiceChildServices_AdminPanelCovera~",
                        column: x => x.CoveragePlanServiceId,
                        principalTable: "AdminPanelCoveragePlanServices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Rollback drops the table outright, so any child service rows stored since Up ran are
        /// lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServiceChildServices");
        }
    }
}
