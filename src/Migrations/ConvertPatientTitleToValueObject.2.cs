using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260218141738_ConvertPatientTitleToValueObject")]
    public partial class ConvertPatientTitleToValueObject : Migration
    {
    }
}
