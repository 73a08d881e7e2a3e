/*
 * Replaces three database-wide unique indexes with per-tenant ones, so a service code, price list
 * code or patient identifier only has to be unique within its TenantId. Up drops the single-column
 * indexes and creates composite (TenantId, column) unique indexes. Down does the reverse,
 * restoring the single-column indexes under their old names.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260623083540_MakeUniqueIndexesPerTenant")]
    public partial class MakeUniqueIndexesPerTenant : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each old index is dropped by name, so these names must match those in the current
            // database schema.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelServices_Code",
                table: "AdminPanelServices");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelPatients_LisPatientId",
                table: "AdminPanelPatients");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelMainPriceLists_Code",
                table: "AdminPanelMainPriceLists");

            // The filter is raw SQL passed through to the database, so soft-deleted rows are not
            // checked. For example, two tenants may each have a live service with Code "CBC", and
            // one tenant may keep a deleted "CBC" beside a live one, but it cannot have two live
            // ones.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelServices_TenantId_Code",
                table: "AdminPanelServices",
                columns: new[] { "TenantId", "Code" },
                unique: true,
                filter: "\"IsDeleted\" = false");

            // Unlike the services index, this one has no IsDeleted filter, so deleted patient rows
            // still count toward uniqueness.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPatients_TenantId_LisPatientId",
                table: "AdminPanelPatients",
                columns: new[] { "TenantId", "LisPatientId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelMainPriceLists_TenantId_Code",
                table: "AdminPanelMainPriceLists",
                columns: new[] { "TenantId", "Code" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up's steps in the same order: it drops the composite indexes first,
            // then recreates the old ones.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelServices_TenantId_Code",
                table: "AdminPanelServices");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelPatients_TenantId_LisPatientId",
                table: "AdminPanelPatients");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelMainPriceLists_TenantId_Code",
                table: "AdminPanelMainPriceLists");

            // This recreation succeeds only if no two non-deleted services share a Code across
            // tenants. Likewise, the two recreations below need LisPatientId and Code to be unique
            // over all rows in their tables.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelServices_Code",
                table: "AdminPanelServices",
                column: "Code",
                unique: true,
                filter: "\"IsDeleted\" = false");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPatients_LisPatientId",
                table: "AdminPanelPatients",
                column: "LisPatientId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelMainPriceLists_Code",
                table: "AdminPanelMainPriceLists",
                column: "Code",
                unique: true);
        }
    }
}
