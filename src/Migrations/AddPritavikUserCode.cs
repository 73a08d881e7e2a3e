/*
 * Adds a required text Code column to AdminPanelPritavikUsers, whose default comes from a
 * PostgreSQL sequence. Down removes the column again.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260127084610_AddPritavikUserCode")]
    public partial class AddPritavikUserCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default calls nextval on public."CodeSequence", so that sequence must already
            // exist or this step fails. Existing rows and inserts that omit Code each get a new
            // sequence value stored as text.
            migrationBuilder.AddColumn<string>(
                name: "Code",
                table: "AdminPanelPritavikUsers",
                type: "text",
                nullable: false,
                defaultValueSql: "nextval('public.\"CodeSequence\"')");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored code. The sequence itself is left
            // untouched.
            migrationBuilder.DropColumn(
                name: "Code",
                table: "AdminPanelPritavikUsers");
        }
    }
}
