#nullable disable
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240922084939_AddDoctorCode")]
    public partial class AddDoctorCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each doctor, existing ones included, takes its code from CodeSequence.
            migrationBuilder.AddColumn<string>(
                name: "Code",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true,
                defaultValueSql: "nextval('public.\"CodeSequence\"')");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "Code",
                table: "AdminPanelDoctors");
        }
    }
}
