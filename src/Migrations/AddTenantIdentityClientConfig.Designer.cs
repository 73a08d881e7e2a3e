using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260303120627_AddTenantIdentityClientConfig")]
    public partial class AddTenantIdentityClientConfig : Migration
    {
    }
}
