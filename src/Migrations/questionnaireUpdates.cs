#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Migration("20250525140552_questionnaireUpdates")]
    public partial class questionnaireUpdates : Migration
    {
    }
}
