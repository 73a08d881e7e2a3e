/*
 * Swaps the uniqueness rule for company codes, operator codes and user license numbers from a
 * global rule to a per-tenant rule. Up drops each single-column unique index and creates a unique
 * index on the value paired with TenantId. Down drops the paired indexes and restores the
 * single-column ones. The migration attributes bind it to adminpanelDbContext so the migration
 * tool can apply it in sequence.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260623083540_MakeUniqueIndexesPerTenant")]
    public partial class MakeUniqueIndexesPerTenant : Migration
    {
        /// <summary>
        /// After Up, the same code may appear under different tenants but not twice within one
        /// tenant. For example, CompanyCode "C01" with TenantId 1 and "C01" with TenantId 2 are
        /// both accepted, while a second "C01" row with TenantId 1 is rejected.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Drop the old global indexes
            migrationBuilder.DropIndex(
                name: "IX_Companies_CompanyCode",
                table: "Companies");

            migrationBuilder.DropIndex(
                name: "IX_Operators_OperatorCode",
                table: "Operators");

            migrationBuilder.DropIndex(
                name: "IX_UserLicense_LicenseNumber",
                table: "UserLicense");

            // Create the new per-tenant unique indexes
            migrationBuilder.CreateIndex(
                name: "IX_Companies_CompanyCode_TenantId",
                table: "Companies",
                columns: new[] { "CompanyCode", "TenantId" },
                unique: true);

            // The code column is listed before TenantId, so the value being made unique is the
            // leading key of the composite index.
            migrationBuilder.CreateIndex(
                name: "IX_Operators_OperatorCode_TenantId",
                table: "Operators",
                columns: new[] { "OperatorCode", "TenantId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserLicense_LicenseNumber_TenantId",
                table: "UserLicense",
                columns: new[] { "LicenseNumber", "TenantId" },
                unique: true);
        }

        /// <summary>
        /// Down reverses Up in mirror order, dropping the composite indexes first and then
        /// recreating the global ones.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Companies_CompanyCode_TenantId",
                table: "Companies");

            migrationBuilder.DropIndex(
                name: "IX_Operators_OperatorCode_TenantId",
                table: "Operators");

            migrationBuilder.DropIndex(
                name: "IX_UserLicense_LicenseNumber_TenantId",
                table: "UserLicense");

            // Recreating a global unique index fails if rows added since Up share a code across
            // tenants, so such duplicates must be resolved before rolling back.
            migrationBuilder.CreateIndex(
                name: "IX_Companies_CompanyCode",
                table: "Companies",
                column: "CompanyCode",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Operators_OperatorCode",
                table: "Operators",
                column: "OperatorCode",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UserLicense_LicenseNumber",
                table: "UserLicense",
                column: "LicenseNumber",
                unique: true);
        }
    }
}
