namespace gardenor.lims.adminpanel.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260408130928_removeServiceIsActiveDefaultValue")]
    public partial class removeServiceIsActiveDefaultValue : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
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
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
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
