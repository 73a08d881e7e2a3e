using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260408130928_removeServiceIsActiveDefaultValue")]
    public partial class removeServiceIsActiveDefaultValue : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default only served the rows present when addIsActiveToServiceEntity ran; from
            // here on a new service must say whether it is active.
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                table: "AdminPanelServices",
                type: "boolean",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "boolean",
                oldDefaultValue: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                table: "AdminPanelServices",
                type: "boolean",
                nullable: false,
                defaultValue: true,
                oldClrType: typeof(bool),
                oldType: "boolean");
        }
    }
}
