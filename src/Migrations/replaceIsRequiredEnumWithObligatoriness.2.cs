#nullable disable

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240312114913_replaceIsRequiredEnumWithObligatoriness")]
    public partial class replaceIsRequiredEnumWithObligatoriness : Migration
    {
    }
}
