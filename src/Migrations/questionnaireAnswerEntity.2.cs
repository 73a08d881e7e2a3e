#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class questionnaireAnswerEntity : Migration
    {
    }
}
