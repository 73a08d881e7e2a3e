using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class InsuranceProviderAndCategoryEntities : Migration
    {
    }
}
