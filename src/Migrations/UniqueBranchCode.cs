/*
 * EF Core migration that makes BranchCode unique in AdminPanelBranches by adding a unique index
 * when applied and dropping it on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240116110454_UniqueBranchCode")]
    public partial class UniqueBranchCode : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Building a unique index fails if existing rows already share a BranchCode, so
            // duplicates must be resolved before this runs.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranches_BranchCode",
                table: "AdminPanelBranches",
                column: "BranchCode",
                unique: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback finds the index by the name given in Up, so both names must stay identical.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelBranches_BranchCode",
                table: "AdminPanelBranches");
        }
    }
}
