namespace gardenor.lims.adminpanel.Migrations {
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using gardenor.lims.adminpanel.EntityFrameworkCore;

    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240226084559_AddChangesOnOtherRolePermissionsToRole")]
    public partial class AddChangesOnOtherRolePermissionsToRole : Migration {

    }
}
