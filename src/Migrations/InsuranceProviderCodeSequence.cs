using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250427131131_InsuranceProviderCodeSequence")]
    /// <inheritdoc />
    public partial class InsuranceProviderCodeSequence : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each provider, existing ones included, takes its code from CodeSequence.
            migrationBuilder.AddColumn<string>(
                name: "Code",
                table: "AdminPanelInsuranceProvider",
                type: "text",
                nullable: true,
                defaultValueSql: "nextval('public.\"CodeSequence\"')");

            // A log entry keeps the code of its provider; existing entries get an empty one.
            migrationBuilder.AddColumn<string>(
                name: "InsuranceProviderCode",
                table: "AdminPanelInsuranceProviderLogs",
                type: "text",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "InsuranceProviderCode",
                table: "AdminPanelInsuranceProviderLogs");

            migrationBuilder.DropColumn(
                name: "Code",
                table: "AdminPanelInsuranceProvider");
        }
    }
}
