#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class CurrencyEntity : Migration
    {
    }
}
