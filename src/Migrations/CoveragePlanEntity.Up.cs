/*
 * Creates the PostgreSQL schema for coverage plans: one main plan table and two child tables,
 * services and allowed branches, that point back to it. The main table stores nested values as
 * flattened, prefixed columns and keeps each price-list path in array columns. It also carries
 * audit, concurrency and soft-delete columns. The plan table is created first because both child
 * tables declare foreign keys to its Id.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class CoveragePlanEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nested values appear as prefixed columns, such as Currency_CurrencyId beside
            // Currency_CurrencyCode. The nine *_Path columns are PostgreSQL arrays (text[] or
            // uuid[]) marked non-nullable, so each row needs at least an empty array there. Limits
            // are double precision, while the percentages are exact numeric. IsDeleted defaults to
            // false, so rows inserted without it count as not deleted. The timestamps are stored
            // without an offset.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Currency_CurrencyId = table.Column<Guid>(type: "uuid", nullable: false),
                    Currency_CurrencyCode = table.Column<string>(type: "text", nullable: true),
                    Currency_CurrencyName = table.Column<string>(type: "text", nullable: true),
                    InsuranceProvider_InsuranceProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceProvider_InsuranceProviderCode = table.Column<string>(type: "text", nullable: true),
                    InsuranceProvider_InsuranceProviderName = table.Column<string>(type: "text", nullable: true),
                    MaximumInsuranceLimitPerRequest = table.Column<double>(type: "double precision", nullable: false),
                    NotificationActive = table.Column<bool>(type: "boolean", nullable: true),
                    MaximumRequestLimitPerPatient = table.Column<double>(type: "double precision", nullable: false),
                    CoveragePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    DefaultDiscountPercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                    ParentCoveragePlan_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    ParentCoveragePlan_PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                    ComplementaryCoveragePlan_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    ComplementaryCoveragePlan_PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastComplementaryCoveragePlan_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    LastComplementaryCoveragePlan_PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true),
                    CompPriceListCodePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    CompPriceListNamePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    CompPriceListPathIds_Path = table.Column<List<Guid>>(type: "uuid[]", nullable: false),
                    LastCompPriceListCodePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    LastCompPriceListNamePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    LastCompPriceListPathIds_Path = table.Column<List<Guid>>(type: "uuid[]", nullable: false),
                    ParentPriceListCodePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    ParentPriceListNamePaths_Path = table.Column<List<string>>(type: "text[]", nullable: false),
                    ParentPriceListPathIds_Path = table.Column<List<Guid>>(type: "uuid[]", nullable: false),
                    ExtraProperties = table.Column<string>(type: "text", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "character varying(40)", maxLength: 40, nullable: true),
                    CreationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    LastModificationTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastModifierId = table.Column<Guid>(type: "uuid", nullable: true),
                    IsDeleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    DeleterId = table.Column<Guid>(type: "uuid", nullable: true),
                    DeletionTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // The key is the single Id column, and the table gives it no default, so every
                    // insert must supply the Guid.
                    table.PrimaryKey("PK_AdminPanelCoveragePlans", x => x.Id);
                });

            // The plan's services, owned by the plan and deleted with it.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key makes Id unique only within one plan, so the same service
                    // Id may appear under two different plans. Because CoveragePlanId leads the
                    // key, its index also serves lookups of all services of a plan.
                    table.PrimaryKey("PK_AdminPanelCoveragePlanServices", x => new { x.CoveragePlanId, x.Id });
                    // The constraint name is exactly 63 characters, PostgreSQL's identifier length
                    // limit, and ends in "~" where the longer name was cut. Inserting a service
                    // for a plan Id that does not exist fails.
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanServices_AdminPanelCoveragePlans_Cove~",
                        column: x => x.CoveragePlanId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lists the branches a plan is allowed in, one row per BranchCode. BranchCode is
            // nullable and is not part of any key or unique constraint, so one plan can hold the
            // same code twice under different Ids.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanAllowedBranches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchCode = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The key has the same composite shape as the services table, so branch Ids
                    // need to be unique only within their plan.
                    table.PrimaryKey("PK_AdminPanelCoveragePlanAllowedBranches", x => new { x.CoveragePlanId, x.Id });
                    // Deleting a plan row removes its branch rows as well, and a branch row cannot
                    // name a plan that is not in AdminPanelCoveragePlans.
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanAllowedBranches_AdminPanelCoveragePla~",
                        column: x => x.CoveragePlanId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
