#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(gardenor.lims.adminpanel.EntityFrameworkCore.adminpanelDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20231225134449_UsersPasswordAndLoginDate")]
    public partial class UsersPasswordAndLoginDate : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The extension property the identity user carries for its last login; null until the
            // user first signs in.
            migrationBuilder.AddColumn<System.DateTime>(
                name: "LastLoginDate",
                table: "AbpUsers",
                type: "timestamp without time zone",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "LastLoginDate",
                table: "AbpUsers");
        }
    }
}
