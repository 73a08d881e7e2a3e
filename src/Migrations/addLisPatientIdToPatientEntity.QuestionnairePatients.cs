/*
 * An Entity Framework Core migration for the adminpanelDbContext model: Up adds an integer
 * LisPatientId column to AppQuestionnairePatients, and Down removes it.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20260623080601_addLisPatientIdToPatientEntity")]
    public partial class addLisPatientIdToPatientEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows that already exist are filled with the default
            // value 0.
            migrationBuilder.AddColumn<int>(
                name: "LisPatientId",
                table: "AppQuestionnairePatients",
                type: "integer",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column, and every LisPatientId value stored in it is lost.
            migrationBuilder.DropColumn(
                name: "LisPatientId",
                table: "AppQuestionnairePatients");
        }
    }
}
