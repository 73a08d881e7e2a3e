/*
 * Runs as an Entity Framework Core migration against PostgreSQL. Its only lasting effect is the
 * SQL in Up, which copies each service's IsProfile flag into the Service_IsProfile column of
 * coverage plan service rows and main price list service rows. Both Up and Down create a table
 * named AdminPanelCoveragePlanServiceChildServices and then drop it, so neither leaves that table
 * behind. As a result, each direction needs that name to be free before it runs.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20250625182934_removeCoveragePlanServiceChildServices")]
    public partial class removeCoveragePlanServiceChildServices : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // PostgreSQL rejects a CREATE TABLE whose name is already taken, so Up fails if this
            // table exists beforehand.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServiceChildServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ChildSerivceId = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    LimitisAppliedtoEachFamilyMember = table.Column<bool>(type: "boolean", nullable: true),
                    IsCountAllowed = table.Column<bool>(type: "boolean", nullable: false),
                    SubLimit = table.Column<int>(type: "integer", nullable: true),
                    SubLimitType = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is composite, so the same Id value may appear once under
                    // each CoveragePlanServiceId.
                    table.PrimaryKey("PK_AdminPanelCoveragePlanServiceChildServices", x => new { x.CoveragePlanServiceId, x.Id });
                    // With cascade delete, removing a row from AdminPanelCoveragePlanServices
                    // would also remove the child rows that point at its Id.
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanServiceChildServices_AdminPanelCovera~",
                        column: x => x.CoveragePlanServiceId,
                        principalTable: "AdminPanelCoveragePlanServices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Dropped again at once, so the table never holds a row and does not outlast Up.
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServiceChildServices");

            // Each UPDATE ... FROM joins on Service_Id, and rows whose Service_Id matches no
            // service keep their old value. For example, a row with Service_Id X gets true when
            // service X has IsProfile true. Running the statements again yields the same values.
            migrationBuilder.Sql(
            @"
                UPDATE public.""AdminPanelCoveragePlanServices"" c
                SET 
                    ""Service_IsProfile"" = s.""IsProfile""
                FROM public.""AdminPanelServices"" s
                WHERE c.""Service_Id"" = s.""Id"";
                
                UPDATE public.""AdminPanelMainPriceListServices"" m
                SET 
                    ""Service_IsProfile"" = s.""IsProfile""
                FROM public.""AdminPanelServices"" s
                WHERE m.""Service_Id"" = s.""Id"";
            "
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Creates and drops the table again, as Up did, so no such table is left after Down.
            // The Service_IsProfile values copied in Up are left in place.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServiceChildServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    uuid = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanServicesId = table.Column<Guid>(type: "uuid", nullable: false),
                    ChildServices = table.Column<string>(type: "text", nullable: false)
                });

            // Down's table has different columns from Up's, including an integer identity column
            // named uuid. It only has to be created and dropped, never matched to Up's shape.
            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanServiceChildServices");
        }
    }
}
