using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations {
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260127084822_AddBranchDefaultPricePlan")]
    public partial class AddBranchDefaultPricePlan : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // addBranchDefaultPricePlan added these four columns already; they go first, with the
            // default plans and providers stored in them, so that adding them again succeeds.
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

            // The columns stay as addBranchDefaultPricePlan added them, for its own Down to drop.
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
    }
}
