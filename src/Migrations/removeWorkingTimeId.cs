/*
 * Schema migration for the adminpanelDbContext database: applying it removes the WorkingTimeId
 * column from AdminPanelBranchWorkingTimes, and rolling it back adds that column again as a
 * non-nullable uuid.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240305114148_removeWorkingTimeId")]
    public partial class removeWorkingTimeId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so Down brings back only the column,
            // not the old data.
            migrationBuilder.DropColumn(
                name: "WorkingTimeId",
                table: "AdminPanelBranchWorkingTimes");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // A non-nullable column added to a table that already has rows needs a default value
            // to fill those rows.
            migrationBuilder.AddColumn<Guid>(
                name: "WorkingTimeId",
                table: "AdminPanelBranchWorkingTimes",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));
        }
    }
}
