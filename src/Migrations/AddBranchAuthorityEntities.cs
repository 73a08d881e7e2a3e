/*
 * An Entity Framework Core migration. Up creates three tables, each holding only a non-null uuid
 * Id column as its primary key. Down drops the same three tables by name, reverting the schema.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddBranchAuthorityEntities : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The branch authority module's tables; this context maps none of their columns, so
            // only the keys are created here.
            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementAuthorityBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The constraint name follows the PK_<table> pattern. Down needs no separate
                    // key drop, because dropping the table removes its key.
                    table.PrimaryKey("PK_BranchAuthorityManagementAuthorityBranches", x => x.Id);
                });

            // None of the three tables references another, so they can be created in any order.
            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BranchAuthorityManagementUserAuthorityBranchConfigurations", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "BranchAuthorityManagementUserBranchAuthorities",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BranchAuthorityManagementUserBranchAuthorities", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops exactly the tables Up created, using the same names, so a table renamed
            // in Up must also be renamed here.
            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementAuthorityBranches");

            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserAuthorityBranchConfigurations");

            // Any rows stored in these tables are lost when the migration is reverted.
            migrationBuilder.DropTable(
                name: "BranchAuthorityManagementUserBranchAuthorities");
        }
    }
}
