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
    }
}
