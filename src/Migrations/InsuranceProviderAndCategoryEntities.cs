using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

public partial class InsuranceProviderAndCategoryEntities : Migration
{
    /// <summary>
    /// Reverses this migration by removing the four tables it adds and the obligatoriness column.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            "AdminPanelInsuranceProviderAdditionalInfo");

        migrationBuilder.DropTable(
            "AdminPanelPaymentTypeEnum");

        migrationBuilder.DropTable(
            "AdminPanelProviderCategory");

        migrationBuilder.DropTable(
            "AdminPanelInsuranceProvider");

        // AdminPanelAdditionalInfoTypes itself stays, so only the column it gained here is
        // dropped.
        migrationBuilder.DropColumn(
            "InsuranceProviderObligatoriness",
            "AdminPanelAdditionalInfoTypes");
    }
}
