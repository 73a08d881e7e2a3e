/*
 * Reshapes the contact-info schema as an EF Core migration. Up removes four per-role required
 * flags from the ContactInfoType columns stored on AdminPanelContactInfo, renames two of its
 * columns, and adds a required flag to AdminPanelBranchContactInfo. Down undoes each step in
 * reverse order so the schema returns to its earlier shape. The attributes tie the migration to
 * adminpanelDbContext and give it the identifier that orders it among the other migrations.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
[DbContext(typeof(adminpanelDbContext))]
[Migration("20240227141932_Edit_ContactInfo")]
public partial class EditContactInfo : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The four dropped flag columns lose their data; only the column renamed below keeps its
        // existing values.
        migrationBuilder.DropColumn(
            name: "ContactInfoType_IsBranchRequired",
            table: "AdminPanelContactInfo");

        migrationBuilder.DropColumn(
            name: "ContactInfoType_IsDoctorRequired",
            table: "AdminPanelContactInfo");

        migrationBuilder.DropColumn(
            name: "ContactInfoType_IsPatientRequired",
            table: "AdminPanelContactInfo");

        migrationBuilder.DropColumn(
            name: "ContactInfoType_IsPhlebotomistRequired",
            table: "AdminPanelContactInfo");

        migrationBuilder.RenameColumn(
            name: "ContactInfoType_Name",
            table: "AdminPanelContactInfo",
            newName: "ContactInfoType_ContactInfoTypeName");

        // Renaming rather than dropping keeps each row's former IsUserRequired value as its new
        // IsRequired value.
        migrationBuilder.RenameColumn(
            name: "ContactInfoType_IsUserRequired",
            table: "AdminPanelContactInfo",
            newName: "ContactInfoType_IsRequired");

        // The column is non-nullable, so existing branch rows are filled with the default 0; the
        // byte property is stored as smallint.
        migrationBuilder.AddColumn<byte>(
            name: "IsRequired",
            table: "AdminPanelBranchContactInfo",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping this column discards any values written to it after Up ran.
        migrationBuilder.DropColumn(
            name: "IsRequired",
            table: "AdminPanelBranchContactInfo");

        migrationBuilder.RenameColumn(
            name: "ContactInfoType_IsRequired",
            table: "AdminPanelContactInfo",
            newName: "ContactInfoType_IsUserRequired");

        migrationBuilder.RenameColumn(
            name: "ContactInfoType_ContactInfoTypeName",
            table: "AdminPanelContactInfo",
            newName: "ContactInfoType_Name");

        // The four flags come back as non-nullable columns, so every existing row gets 0 rather
        // than the value it held before Up.
        migrationBuilder.AddColumn<byte>(
            name: "ContactInfoType_IsBranchRequired",
            table: "AdminPanelContactInfo",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);

        migrationBuilder.AddColumn<byte>(
            name: "ContactInfoType_IsDoctorRequired",
            table: "AdminPanelContactInfo",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);

        migrationBuilder.AddColumn<byte>(
            name: "ContactInfoType_IsPatientRequired",
            table: "AdminPanelContactInfo",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);

        migrationBuilder.AddColumn<byte>(
            name: "ContactInfoType_IsPhlebotomistRequired",
            table: "AdminPanelContactInfo",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);
    }
}
