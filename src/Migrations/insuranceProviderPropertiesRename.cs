/*
 * Schema migration for the AdminPanelInsuranceProvider table, tied to adminpanelDbContext by its
 * attributes. Up drops the Password column and renames four limit columns from a Client suffix to
 * a Provider suffix. Down renames them back and re-adds Password. Renames keep each column's data,
 * so existing limit values carry across in both directions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240602104034_insuranceProviderPropertiesRename")]
    public partial class insuranceProviderPropertiesRename : Migration
    {
        /// <summary>
        /// The drop runs first, and the four renames after it depend neither on it nor on each
        /// other.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                   name: "Password",
                   table: "AdminPanelInsuranceProvider");
            migrationBuilder.RenameColumn(
                name: "MaxTestPerClient",
                table: "AdminPanelInsuranceProvider",
                newName: "MaxTestPerProvider");

            migrationBuilder.RenameColumn(
                name: "MaxAmountPerClient",
                table: "AdminPanelInsuranceProvider",
                newName: "MaxAmountPerProvider");

            migrationBuilder.RenameColumn(
                name: "IsEnabledMaxTestPerClient",
                table: "AdminPanelInsuranceProvider",
                newName: "IsEnabledMaxTestPerProvider");

            migrationBuilder.RenameColumn(
                name: "IsEnabledMaxAmountPerClient",
                table: "AdminPanelInsuranceProvider",
                newName: "IsEnabledMaxAmountPerProvider");
        }

        /// <summary>
        /// Down reverses Up in the opposite order: the renames come first, and Password is added
        /// back last.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "MaxTestPerProvider",
                table: "AdminPanelInsuranceProvider",
                newName: "MaxTestPerClient");

            migrationBuilder.RenameColumn(
                name: "MaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider",
                newName: "MaxAmountPerClient");

            migrationBuilder.RenameColumn(
                name: "IsEnabledMaxTestPerProvider",
                table: "AdminPanelInsuranceProvider",
                newName: "IsEnabledMaxTestPerClient");


            migrationBuilder.RenameColumn(
                name: "IsEnabledMaxAmountPerProvider",
                table: "AdminPanelInsuranceProvider",
                newName: "IsEnabledMaxAmountPerClient");
            // Password returns as non-nullable text, so existing rows take the declared default to
            // satisfy the constraint. The values Up dropped are not brought back.
            migrationBuilder.AddColumn<string>(
              name: "Password",
              table: "AdminPanelInsuranceProvider",
              type: "text",
              nullable: false,
              defaultValue: "");
        }
    }
}
