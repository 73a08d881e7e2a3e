using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240808075346_AddCoveragePlanServiceEntity")]
    public partial class AddCoveragePlanServiceEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each coverage plan service keeps a copy of its plan, price list and service.
            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: true),
                    CoveragePlanServiceIsApplicable = table.Column<bool>(type: "boolean", nullable: false),
                    ServicePrice = table.Column<decimal>(type: "numeric", nullable: false),
                    PatientPercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    PatientPrice = table.Column<decimal>(type: "numeric", nullable: false),
                    InsuranceCoveragePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    InsuranceCoveragePrice = table.Column<decimal>(type: "numeric", nullable: false),
                    CoveragePlan_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    CoveragePlan_LockSynchronization = table.Column<bool>(type: "boolean", nullable: true),
                    CoveragePlan_IsActive = table.Column<bool>(type: "boolean", nullable: true),
                    CoveragePlan_IsDeleted = table.Column<bool>(type: "boolean", nullable: true),
                    CoveragePlan_CoveragePercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    CoveragePlan_DefaultDiscountPercentage = table.Column<decimal>(type: "numeric", nullable: false),
                    MainPriceList_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    MainPriceList_Code = table.Column<string>(type: "text", nullable: true),
                    MainPriceList_Name = table.Column<string>(type: "text", nullable: true),
                    Service_Id = table.Column<Guid>(type: "uuid", nullable: true),
                    Service_Name = table.Column<string>(type: "text", nullable: true),
                    Service_ServiceType = table.Column<byte>(type: "smallint", nullable: true),
                    Service_IsProfile = table.Column<bool>(type: "boolean", nullable: true),
                    Service_Location_Code = table.Column<string>(type: "text", nullable: true),
                    Service_RequestType_Code = table.Column<string>(type: "text", nullable: true),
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
                    table.PrimaryKey("PK_AdminPanelCoveragePlanServices", x => x.Id);
                });
        }
    }
}
