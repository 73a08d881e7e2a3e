/*
 * Renames one column of the AdminPanelBranchContactInfo table, with Up applying the new name and
 * Down restoring the old one so the migration can be rolled back.
 */
#nullable disable

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240304162802_UpdateBranchContactInfoValueObject")]
    public partial class UpdateBranchContactInfoValueObject : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the column's existing values, which dropping it and adding a new one
            // would lose.
            migrationBuilder.RenameColumn(
                name: "ContactInfoId",
                table: "AdminPanelBranchContactInfo",
                newName: "ContactInfoTypeId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This mirrors Up exactly, so the earlier model's mapping works again after rollback.
            migrationBuilder.RenameColumn(
                name: "ContactInfoTypeId",
                table: "AdminPanelBranchContactInfo",
                newName: "ContactInfoId");
        }
    }
}
