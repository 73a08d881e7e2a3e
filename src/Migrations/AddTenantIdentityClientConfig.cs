using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    public partial class AddTenantIdentityClientConfig : Migration
    {
        /// <summary>
        /// Rolls back this migration by dropping the whole table, so every tenant's stored identity
        /// client configuration is lost; the data is not preserved.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AbpExtTenantIdentityClientConfigs");
        }
    }
}
