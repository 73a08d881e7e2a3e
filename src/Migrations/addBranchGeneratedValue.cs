/*
 * Entity Framework Core migration that adds a required bigint column, ValueGenerated, to the
 * AdminPanelBranches table and removes it again on rollback.
 */
#pragma warning disable CA1861
#pragma warning disable IDE1006
#pragma warning disable IDE0300

#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using gardenor.lims.adminpanel.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240114121123_addBranchGeneratedValue")]
    public partial class addBranchGeneratedValue : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing branch rows are filled with the default
            // value 0 when it is added.
            migrationBuilder.AddColumn<long>(
                name: "ValueGenerated",
                table: "AdminPanelBranches",
                type: "bigint",
                nullable: false,
                defaultValue: 0L);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any values already stored in the column.
            migrationBuilder.DropColumn(
                name: "ValueGenerated",
                table: "AdminPanelBranches");
        }

    }
}
