/*
 * EF Core migration whose Up step drops two indexes from the q_organization table, and whose Down
 * step makes no schema change.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
[DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
[Migration("20240625132106_removePatientMaxLength")]
public partial class removePatientMaxLength : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // DropIndex finds each index by its name on the given table, so these names must match the
        // indexes that exist in the database when the migration runs.
        migrationBuilder.DropIndex(
                name: "IX_q_organization_Name",
                table: "q_organization");

        migrationBuilder.DropIndex(
                name: "IX_q_organization_Name_MernisKPS_",
                table: "q_organization");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
