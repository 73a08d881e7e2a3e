#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations {
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.MigrationAttribute("20260127084822_AddBranchDefaultPricePlan")]
    public partial class AddBranchDefaultPricePlan : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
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

            migrationBuilder.AddColumn<System.Guid>(
                name: "CoveragePlan_CoveragePlanId",
                table: "AdminPanelBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CoveragePlan_CovreagePlanName",
                table: "AdminPanelBranches",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<System.Guid>(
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
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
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
            migrationBuilder.AddColumn<System.Guid>(
                name: "CoveragePlan_CoveragePlanId",
                table: "AdminPanelBranches",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CoveragePlan_CovreagePlanName",
                table: "AdminPanelBranches",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<System.Guid>(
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
