/*
 * Makes service codes in AdminPanelServices unique only among rows whose IsDeleted is false, so a
 * soft-deleted service no longer blocks reuse of its code. Down restores uniqueness across all
 * rows.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260127084932_AddIsDeletedFilterToServiceUniqueCode")]
    public partial class AddIsDeletedFilterToServiceUniqueCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old index is dropped first because its replacement reuses the same name.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelServices_Code",
                table: "AdminPanelServices");

            // The filter is raw SQL copied into the index definition, so its quoted column name
            // must match the stored column exactly.
            migrationBuilder.CreateIndex(
              name: "IX_AdminPanelServices_Code",
              table: "AdminPanelServices",
              column: "Code",
             unique: true,
             filter: "\"IsDeleted\" = false");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelServices_Code",
                table: "AdminPanelServices");

            // Recreating this unfiltered unique index fails if a deleted and an active row share a
            // code by then.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelServices_Code",
                table: "AdminPanelServices",
                column: "Code",
                unique: true);
        }
    }
}
