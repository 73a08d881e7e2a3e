namespace gardenor.lims.adminpanel.Migrations {
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using gardenor.lims.adminpanel.EntityFrameworkCore;

    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240226084559_AddChangesOnOtherRolePermissionsToRole")]
    public partial class AddChangesOnOtherRolePermissionsToRole : Migration {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder) {
            // The extension property of the identity role; existing roles get null.
            migrationBuilder.AddColumn<string>(
                name: "ChangesOnOtherRolePermissions",
                table: "AbpRoles",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder) {
            migrationBuilder.DropColumn(
                name: "ChangesOnOtherRolePermissions",
                table: "AbpRoles");
        }
    }
}
