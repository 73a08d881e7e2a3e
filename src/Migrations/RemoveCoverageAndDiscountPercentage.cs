using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.shared.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240813125640_RemoveCoverageAndDiscountPercentage")]
    public partial class RemoveCoverageAndDiscountPercentage : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CoveragePlan_CoveragePercentage",
                table: "AdminPanelCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "CoveragePlan_DefaultDiscountPercentage",
                table: "AdminPanelCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "CoveragePercentage",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "DefaultDiscountPercentage",
                table: "AdminPanelCoveragePlans");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<decimal>(
                name: "CoveragePlan_CoveragePercentage",
                table: "AdminPanelCoveragePlanServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CoveragePlan_DefaultDiscountPercentage",
                table: "AdminPanelCoveragePlanServices",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CoveragePercentage",
                table: "AdminPanelCoveragePlans",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "DefaultDiscountPercentage",
                table: "AdminPanelCoveragePlans",
                type: "numeric",
                nullable: false,
                defaultValue: 0m);
        }
    }
}
