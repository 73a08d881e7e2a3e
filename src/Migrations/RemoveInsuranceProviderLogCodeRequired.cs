using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Migration("20250428084831_RemoveInsuranceProviderLogCodeRequired")]
    public partial class RemoveInsuranceProviderLogCodeRequired : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "InsuranceProviderCode",
                table: "AdminPanelInsuranceProviderLogs",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Fails if a log entry without a code has been written since Up ran.
            migrationBuilder.AlterColumn<string>(
                name: "InsuranceProviderCode",
                table: "AdminPanelInsuranceProviderLogs",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);
        }
    }
}
