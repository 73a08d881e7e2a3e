/*
 * Adds a database sequence named CodeSequence when the migration is applied and removes it when
 * the migration is rolled back.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240918075905_AddCodeSequence")]
    public partial class AddCodeSequence : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The sequence hands out 1000 first, then 1001, 1002 and so on, one per request.
            migrationBuilder.CreateSequence(name: "CodeSequence",
                                            startValue: 1000,
                                            incrementBy: 1)
                            ;
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the sequence loses its current position, so applying Up again restarts
            // numbering at 1000.
            migrationBuilder.DropSequence(name: "CodeSequence");

        }
    }
}
