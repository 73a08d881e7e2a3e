#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddBranchDefaultPricePlan : Migration
    {
    }
}
