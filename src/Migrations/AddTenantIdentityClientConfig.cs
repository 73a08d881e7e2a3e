using System;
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
        /// Creates the table the tenant identity client configuration module keeps its rows in;
        /// this context maps none of its columns, so only the key is created here.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "AbpExtTenantIdentityClientConfigs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AbpExtTenantIdentityClientConfigs", x => x.Id);
                });
        }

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
