/*
 * Schema migration for the coverage plan tables, applied by Entity Framework Core through the Up
 * and Down overrides; the column types and the quoted SQL are PostgreSQL's. Up removes one limit
 * column, renames and inverts the notification flag, turns the per-patient request limit into an
 * integer, and adds four integer limits, a nullable form link and a manual-price flag on plan
 * services. Down undoes these steps, re-creating the removed column and converting the request
 * limit back to double precision.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using System;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240611095615_CoveragePlanEntityUpdate")]
    public partial class CoveragePlanEntityUpdate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values in this column are discarded here; Down re-creates the column with 0.0 in
            // every row, so the old limits are not recovered.
            migrationBuilder.DropColumn(
                name: "MaximumInsuranceLimitPerRequest",
                table: "AdminPanelCoveragePlans");

            // The column name now states the opposite meaning, so the stored values are inverted
            // after the rename; a plan with no value keeps none.
            migrationBuilder.RenameColumn(
                name: "NotificationActive",
                table: "AdminPanelCoveragePlans",
                newName: "NotificationSkipped");

            // The statement names the column by its new name, so it must run after the rename;
            // with the two swapped, it would refer to a column that does not yet exist.
            migrationBuilder.Sql("UPDATE \"AdminPanelCoveragePlans\" SET \"NotificationSkipped\" = NOT \"NotificationSkipped\";");

            // Existing service rows receive false, since a non-null column needs a value for every
            // row when it is created.
            migrationBuilder.AddColumn<bool>(
                name: "PriceEditedManually",
                table: "AdminPanelCoveragePlanServices",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Fractional values cannot survive this change: a stored 2.5 becomes a whole number
            // here, and Down turns it back into a whole-valued double, not 2.5.
            migrationBuilder.AlterColumn<int>(
                name: "MaximumRequestLimitPerPatient",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                oldClrType: typeof(double),
                oldType: "double precision");

            // The column is nullable, so existing plans get NULL rather than a default Guid.
            migrationBuilder.AddColumn<Guid>(
                name: "LinkedRequirementsForm",
                table: "AdminPanelCoveragePlans",
                type: "uuid",
                nullable: true);

            // This column and the three non-null limit columns below start at 0 on every existing
            // plan until real values are written.
            migrationBuilder.AddColumn<int>(
                name: "MaximumCoverageLimitPatientPerMonth",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaximumCoverageLimitPatientPerYear",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaximumCoverageLimitPerRequest",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "MaximumServicesNumber",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removing these columns drops whatever values were written to them since Up ran.
            migrationBuilder.DropColumn(
                name: "PriceEditedManually",
                table: "AdminPanelCoveragePlanServices");

            migrationBuilder.DropColumn(
                name: "LinkedRequirementsForm",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "MaximumCoverageLimitPatientPerMonth",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "MaximumCoverageLimitPatientPerYear",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "MaximumCoverageLimitPerRequest",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "MaximumServicesNumber",
                table: "AdminPanelCoveragePlans");

            // This runs while the column still has its new name, before the rename back. Inverting
            // twice returns every non-null flag to the value it had before Up.
            migrationBuilder.Sql("UPDATE \"AdminPanelCoveragePlans\" SET \"NotificationSkipped\" = NOT \"NotificationSkipped\";");

            migrationBuilder.RenameColumn(
                name: "NotificationSkipped",
                table: "AdminPanelCoveragePlans",
                newName: "NotificationActive");

            // Integer values widen to double precision without loss, so 3 becomes 3.0.
            migrationBuilder.AlterColumn<double>(
                name: "MaximumRequestLimitPerPatient",
                table: "AdminPanelCoveragePlans",
                type: "double precision",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "integer");

            // The column is non-null with a default of 0.0, so every plan gets 0.0 here, not the
            // values dropped in Up.
            migrationBuilder.AddColumn<double>(
                name: "MaximumInsuranceLimitPerRequest",
                table: "AdminPanelCoveragePlans",
                type: "double precision",
                nullable: false,
                defaultValue: 0.0);
        }
    }
}
