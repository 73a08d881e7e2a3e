using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CS1591

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class patientUpdates : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The four lookup tables are dropped first. Nothing below references them, so the
            // order among these drops makes no difference.
            migrationBuilder.DropTable(
                name: "AdminPanelBloodGroupEnum");

            migrationBuilder.DropTable(
                name: "AdminPanelGenderEnum");

            migrationBuilder.DropTable(
                name: "AdminPanelIdentityType");

            migrationBuilder.DropTable(
                name: "AdminPanelNationality");

            // Dropping a column destroys its data. Running Up again re-adds these patient details
            // empty, not with their former values.
            migrationBuilder.DropColumn(
                name: "AddressLine",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_CityName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_CountryName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_RegionId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_RegionName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_StateName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Age",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "BloodGroup",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Code",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "DateOfBirth",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Gender",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "GivenName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Height",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "IdentityType_IdentityTypeId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "IdentityType_IdentityTypeName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "InsuranceNumber",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "LastName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "MiddleName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Nationality_NationalityId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Title",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Weight",
                table: "AdminPanelPatients");

            // Renaming keeps the stored values, so SurName comes back holding the nationality
            // names and is not restored from anything. The column's type and nullability stay as
            // they were.
            migrationBuilder.RenameColumn(
                name: "Nationality_NationalityName",
                table: "AdminPanelPatients",
                newName: "SurName");

            // Name likewise inherits the identity type values. Both renames must follow the column
            // drops, which never touch these two columns.
            migrationBuilder.RenameColumn(
                name: "IdentityType_IdentityTypeValue",
                table: "AdminPanelPatients",
                newName: "Name");

            // Widening a varchar to text on PostgreSQL keeps every existing value. If any row
            // holds null, setting the column to non-null fails and the migration stops there.
            migrationBuilder.AlterColumn<string>(
                name: "UserName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(50)",
                oldMaxLength: 50);

            // Same widening as UserName. Phone numbers longer than 15 characters become storable
            // again.
            migrationBuilder.AlterColumn<string>(
                name: "PhoneNumber",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15);

            // Same widening as UserName. This is the last step of the reversal, so a failure here
            // leaves the earlier drops and renames applied unless the provider wraps the migration
            // in a transaction.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(255)",
                oldMaxLength: 255);
        }
    }
}
