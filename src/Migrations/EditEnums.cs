using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

[DbContext(typeof(adminpanelDbContext))]
[Migration("20240901093205_EditEnums")]
public partial class EditEnums : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The enum tables take the names of their sets in the context. Renames keep their rows; the
        // keys are dropped and added again so that their names match the new tables.
        migrationBuilder.DropPrimaryKey(
            name: "PK_AdminPanelGenderEnum",
            table: "AdminPanelGenderEnum");

        migrationBuilder.RenameTable(
            name: "AdminPanelGenderEnum",
            newName: "GenderEnums");

        migrationBuilder.AddPrimaryKey(
            name: "PK_GenderEnums",
            table: "GenderEnums",
            column: "Id");

        migrationBuilder.DropPrimaryKey(
            name: "PK_AdminPanelPaymentTypeEnum",
            table: "AdminPanelPaymentTypeEnum");

        migrationBuilder.RenameTable(
            name: "AdminPanelPaymentTypeEnum",
            newName: "PaymentTypeEnums");

        migrationBuilder.AddPrimaryKey(
            name: "PK_PaymentTypeEnums",
            table: "PaymentTypeEnums",
            column: "Id");

        migrationBuilder.DropPrimaryKey(
            name: "PK_AdminPanelFinancialDisclosureTypeEnum",
            table: "AdminPanelFinancialDisclosureTypeEnum");

        migrationBuilder.RenameTable(
            name: "AdminPanelFinancialDisclosureTypeEnum",
            newName: "FinancialDisclosureTypeEnums");

        migrationBuilder.AddPrimaryKey(
            name: "PK_FinancialDisclosureTypeEnums",
            table: "FinancialDisclosureTypeEnums",
            column: "Id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropPrimaryKey(
            name: "PK_FinancialDisclosureTypeEnums",
            table: "FinancialDisclosureTypeEnums");

        migrationBuilder.RenameTable(
            name: "FinancialDisclosureTypeEnums",
            newName: "AdminPanelFinancialDisclosureTypeEnum");

        migrationBuilder.AddPrimaryKey(
            name: "PK_AdminPanelFinancialDisclosureTypeEnum",
            table: "AdminPanelFinancialDisclosureTypeEnum",
            column: "Id");

        migrationBuilder.DropPrimaryKey(
            name: "PK_PaymentTypeEnums",
            table: "PaymentTypeEnums");

        migrationBuilder.RenameTable(
            name: "PaymentTypeEnums",
            newName: "AdminPanelPaymentTypeEnum");

        migrationBuilder.AddPrimaryKey(
            name: "PK_AdminPanelPaymentTypeEnum",
            table: "AdminPanelPaymentTypeEnum",
            column: "Id");

        migrationBuilder.DropPrimaryKey(
            name: "PK_GenderEnums",
            table: "GenderEnums");

        migrationBuilder.RenameTable(
            name: "GenderEnums",
            newName: "AdminPanelGenderEnum");

        migrationBuilder.AddPrimaryKey(
            name: "PK_AdminPanelGenderEnum",
            table: "AdminPanelGenderEnum",
            column: "Id");
    }
}
