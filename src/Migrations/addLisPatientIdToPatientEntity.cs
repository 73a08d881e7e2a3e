/*
 * Adds a nullable integer LisPatientId column with a unique index to the AdminPanelPatients table,
 * and removes both again when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Volo.Abp.EntityFrameworkCore.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

[DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
[Migration("20260623080601_addLisPatientIdToPatientEntity")]
public partial class addLisPatientIdToPatientEntity : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable lets the column be added to existing patient rows without supplying a value for
        // them.
        migrationBuilder.AddColumn<int>(
            name: "LisPatientId",
            table: "AdminPanelPatients",
            type: "integer",
            nullable: true);

        // Created after the column because the index references it; unique rejects two rows with
        // the same non-null LisPatientId.
        migrationBuilder.CreateIndex(
            name: "IX_AdminPanelPatients_LisPatientId",
            table: "AdminPanelPatients",
            column: "LisPatientId",
            unique: true);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Drops the index before the column, reversing the order of Up, since the index depends on
        // the column.
        migrationBuilder.DropIndex(
            name: "IX_AdminPanelPatients_LisPatientId",
            table: "AdminPanelPatients");

        migrationBuilder.DropColumn(
            name: "LisPatientId",
            table: "AdminPanelPatients");
    }
}
