/*
 * Schema migration that adds four nullable columns to the AdminPanelBranches table, an id and a
 * name for a coverage plan and for an insurance provider, and drops them again on rollback so the
 * migration can be reverted.
 */
#nullable disable
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20251229092410_addBranchDefaultPricePlan")]
    public partial class addBranchDefaultPricePlan : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The columns are nullable, so existing branch rows receive null and no default value
            // or backfill is needed for Up to succeed.
            migrationBuilder.AddColumn<Guid>(
                name: "CoveragePlan_CoveragePlanId",
                table: "AdminPanelBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CoveragePlan_CovreagePlanName",
                table: "AdminPanelBranches",
                type: "text",
                nullable: true);

            // Each id and name pair is added as separate columns, so the schema lets a row hold an
            // id without its name.
            migrationBuilder.AddColumn<Guid>(
                name: "InsuranceProvider_InsuranceProviderId",
                table: "AdminPanelBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "InsuranceProvider_InsuranceProviderName",
                table: "AdminPanelBranches",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any stored values, and each column name here must match its
            // spelling in Up exactly.
            migrationBuilder.DropColumn(
                name: "CoveragePlan_CoveragePlanId",
                table: "AdminPanelBranches");

            migrationBuilder.DropColumn(
                name: "CoveragePlan_CovreagePlanName",
                table: "AdminPanelBranches");

            migrationBuilder.DropColumn(
                name: "InsuranceProvider_InsuranceProviderId",
                table: "AdminPanelBranches");

            migrationBuilder.DropColumn(
                name: "InsuranceProvider_InsuranceProviderName",
                table: "AdminPanelBranches");
        }
    }
}
