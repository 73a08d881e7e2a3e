using gardenor.lims.adminpanel;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

public partial class countries : Migration
{

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropTable(
            name: "AdminPanelCityRegions");

        migrationBuilder.DropTable(
            name: "AdminPanelCountryCities");

        migrationBuilder.DropTable(
            name: "AdminPanelCountryRegions");

        migrationBuilder.DropTable(
            name: "AdminPanelRegions");

        migrationBuilder.DropTable(
            name: "AdminPanelCities");

        migrationBuilder.DropTable(
            name: "AdminPanelCountries");
    }
}
