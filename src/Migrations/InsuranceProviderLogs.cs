/*
 * An EF Core migration that creates a PostgreSQL table of insurance-provider log rows, and drops
 * it again on rollback. Up builds the table with a uuid key, a required provider reference, a
 * submitter id, a submission time and optional text columns. Down removes the table. The DbContext
 * and Migration attributes bind it to its context and fix its place in the migration order.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240529134843_InsuranceProviderLogs")]
    public class InsuranceProviderLogs : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only InsuranceProviderId gets a foreign key here. SubmitedBy is a plain uuid column
            // with no constraint.
            migrationBuilder.CreateTable(
                name: "AdminPanelInsuranceProviderLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Edition = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: true),
                    BatchPackageFormat = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: true),
                    BatchFileExtension = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    InsuranceProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    SubmitedBy = table.Column<Guid>(type: "uuid", nullable: false),
                    SubmissionDateTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    ScreeningConfigurationJson = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Id has no database default, so every insert must supply the Guid.
                    table.PrimaryKey("PK_AdminPanelInsuranceProviderLogs", x => x.Id);
                    // Restrict blocks deleting a provider while any log row still references it.
                    table.ForeignKey(
                        name: "FK_AdminPanelInsuranceProviderLogs_AdminPanelInsuranceProvider~",
                        column: x => x.InsuranceProviderId,
                        principalTable: "AdminPanelInsuranceProvider",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its keys, so no separate foreign key drop is needed.
            migrationBuilder.DropTable(
                name: "AdminPanelInsuranceProviderLogs");
        }
    }
}
