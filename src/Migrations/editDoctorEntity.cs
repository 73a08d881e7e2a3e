/*
 * Rolls back a schema change to the admin panel's doctor data: Down first drops four tables, then
 * removes fourteen columns from AdminPanelDoctors, one DropColumn call each.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class editDoctorEntity : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // EF Core runs these operations in the order written, so all four tables are gone
            // before any column of AdminPanelDoctors is touched.
            migrationBuilder.DropTable(
                name: "AdminPanelDoctorPritavikUsers");

            migrationBuilder.DropTable(
                name: "AdminPanelDoctorSpecialties");

            migrationBuilder.DropTable(
                name: "AdminPanelFinancialDisclosureTypeEnum");

            // AdminPanelSpecialties goes only after AdminPanelDoctorSpecialties has already been
            // dropped.
            migrationBuilder.DropTable(
                name: "AdminPanelSpecialties");

            // From here on, each step removes one column from AdminPanelDoctors; the rows stay,
            // but any values held in these columns are lost on rollback.
            migrationBuilder.DropColumn(
                name: "AccessPortal",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "AddressLine",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Address_CityName",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Address_CountryName",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Address_RegionId",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Address_RegionName",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Address_StateName",
                table: "AdminPanelDoctors");

            // These two columns are dropped after the AdminPanelFinancialDisclosureTypeEnum table,
            // which went earlier in this method.
            migrationBuilder.DropColumn(
                name: "FinancialDisclosureType",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "FinancialDisclosureValue",
                table: "AdminPanelDoctors");

            // The login columns go after AdminPanelDoctorPritavikUsers is already gone, so nothing
            // else in this migration still refers to them.
            migrationBuilder.DropColumn(
                name: "LoginUserId",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "LoginUserName",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "MedicalLicenseNumber",
                table: "AdminPanelDoctors");

            migrationBuilder.DropColumn(
                name: "Note",
                table: "AdminPanelDoctors");

            // The last of the fourteen column drops; after it, the method has undone every table
            // and column it names.
            migrationBuilder.DropColumn(
                name: "PatientDiscount",
                table: "AdminPanelDoctors");
        }
    }
}
