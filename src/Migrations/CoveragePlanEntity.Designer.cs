using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240522120404_CoveragePlanEntity")]
    public partial class CoveragePlanEntity : Migration
    {
    }
}
