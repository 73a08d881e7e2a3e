#nullable disable

using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240808075246_RemoveCoveragePlanServiceValueObject")]
    public partial class RemoveCoveragePlanServiceValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The services owned by the coverage plans go, with their rows; the next migration
            // creates the table again for coverage plan services as entities of their own.
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServices");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The owned table comes back empty, as CoveragePlanEntityUpdate left it.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                    PriceEditedManually = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlanServices", x => new { x.CoveragePlanId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanServices_AdminPanelCoveragePlans_Cove~",
                        column: x => x.CoveragePlanId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
