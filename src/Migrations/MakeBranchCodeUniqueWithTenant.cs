/*
 * Replaces the unique index on AdminPanelBranches.BranchCode with a unique index on TenantId plus
 * BranchCode, so a code must be unique only within one tenant; Down restores the global rule.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20251012121903_MakeBranchCodeUniqueWithTenant")]
    public partial class MakeBranchCodeUniqueWithTenant : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // While this index exists, two tenants could not share a code.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelBranches_BranchCode",
                table: "AdminPanelBranches");

            // Tenants 1 and 2 may both hold "B01", but tenant 1 cannot hold it twice.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranches_TenantId_BranchCode",
                table: "AdminPanelBranches",
                columns: new[] { "TenantId", "BranchCode" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelBranches_TenantId_BranchCode",
                table: "AdminPanelBranches");

            // Creating this fails if rows from different tenants already share a BranchCode.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranches_BranchCode",
                table: "AdminPanelBranches",
                column: "BranchCode",
                unique: true);
        }
    }
}
