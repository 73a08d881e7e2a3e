using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class CoveragePlanEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // BranchCode is nullable and has no unique constraint, so a plan may hold duplicate or
            // empty branch codes.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanAllowedBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchCode = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Composite key puts CoveragePlanId first, so rows are grouped by plan and a
                    // plan's branches can be looked up through the key's leading column. Id alone
                    // need only be unique within one plan.
                    table.PrimaryKey("PK_AdminPanelCoveragePlanAllowedBranches", x => new { x.CoveragePlanId, x.Id });
                    // Cascade delete removes a plan's branch rows when the plan row is deleted, so
                    // no branch row outlives its plan.
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanAllowedBranches_AdminPanelCoveragePla~",
                        column: x => x.CoveragePlanId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
