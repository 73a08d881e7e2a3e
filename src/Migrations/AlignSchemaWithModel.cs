using System;
using System.Collections.Generic;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <summary>
    /// Brings the schema the earlier migrations leave to the one the model maps: the tables no
    /// migration creates, and the columns, keys and indexes that differ from the model.
    /// </summary>
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20261213120000_AlignSchemaWithModel")]
    public partial class AlignSchemaWithModel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The value objects of a patient map their members as Id and Name.
            migrationBuilder.RenameColumn(
                name: "Nationality_NationalityId",
                table: "AdminPanelPatients",
                newName: "Nationality_Id");

            migrationBuilder.RenameColumn(
                name: "Nationality_NationalityName",
                table: "AdminPanelPatients",
                newName: "Nationality_Name");

            migrationBuilder.RenameColumn(
                name: "IdentityType_IdentityTypeId",
                table: "AdminPanelPatients",
                newName: "IdentityType_Id");

            migrationBuilder.RenameColumn(
                name: "IdentityType_IdentityTypeName",
                table: "AdminPanelPatients",
                newName: "IdentityType_Name");

            migrationBuilder.RenameColumn(
                name: "Title_TitleId",
                table: "AdminPanelPatients",
                newName: "Title_Id");

            migrationBuilder.RenameColumn(
                name: "Title_TitleName",
                table: "AdminPanelPatients",
                newName: "Title_Name");

            // The model maps no login name or email of a patient; the required columns go, with
            // their values.
            migrationBuilder.DropColumn(
                name: "UserName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Email",
                table: "AdminPanelPatients");

            // A new patient takes its code from CodeSequence, as doctors, lab users and providers
            // do.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true,
                defaultValueSql: "nextval('public.\"CodeSequence\"')",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true);

            // The code of a lab user is optional, as that of the other coded entities.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "AdminPanelPritavikUsers",
                type: "text",
                nullable: true,
                defaultValueSql: "nextval('public.\"CodeSequence\"')",
                oldClrType: typeof(string),
                oldType: "text",
                oldDefaultValueSql: "nextval('public.\"CodeSequence\"')");

            // Codes are unique per tenant among the rows not deleted.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPatients_TenantId_Code",
                table: "AdminPanelPatients",
                columns: new[] { "TenantId", "Code" },
                unique: true,
                filter: "\"IsDeleted\" = false");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPritavikUsers_TenantId_Code",
                table: "AdminPanelPritavikUsers",
                columns: new[] { "TenantId", "Code" },
                unique: true,
                filter: "\"IsDeleted\" = false");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelDoctors_TenantId_Code",
                table: "AdminPanelDoctors",
                columns: new[] { "TenantId", "Code" },
                unique: true,
                filter: "\"IsDeleted\" = false");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelInsuranceProvider_TenantId_Code",
                table: "AdminPanelInsuranceProvider",
                columns: new[] { "TenantId", "Code" },
                unique: true,
                filter: "\"IsDeleted\" = false");

            // Required columns that nothing maps any more go, with their values.
            migrationBuilder.DropColumn(
                name: "MaximumRequestLimitPerPatient",
                table: "AdminPanelCoveragePlans");

            migrationBuilder.DropColumn(
                name: "IsActive",
                table: "AdminPanelServices");

            // The additional info of doctors and lab users names its type and holds its value, as
            // that of branches and patients does.
            migrationBuilder.AddColumn<Guid>(
                name: "AdditionalInfoTypeId",
                table: "AdminPanelDoctorAdditionalInfo",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<string>(
                name: "AdditionalInfoTypeName",
                table: "AdminPanelDoctorAdditionalInfo",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "AdditionalInfoValue",
                table: "AdminPanelDoctorAdditionalInfo",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<Guid>(
                name: "AdditionalInfoTypeId",
                table: "AdminPanelPritavikUserAdditionalInfo",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<string>(
                name: "AdditionalInfoTypeName",
                table: "AdminPanelPritavikUserAdditionalInfo",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "AdditionalInfoValue",
                table: "AdminPanelPritavikUserAdditionalInfo",
                type: "text",
                nullable: false,
                defaultValue: "");

            // An allowed branch keeps a copy of its plan's code and of the branch.
            migrationBuilder.AddColumn<string>(
                name: "CoveragePlanCode",
                table: "AdminPanelCoveragePlanAllowedBranches",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<Guid>(
                name: "BranchId",
                table: "AdminPanelCoveragePlanAllowedBranches",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.AddColumn<string>(
                name: "BranchName",
                table: "AdminPanelCoveragePlanAllowedBranches",
                type: "text",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<bool>(
                name: "BranchActive",
                table: "AdminPanelCoveragePlanAllowedBranches",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // The coverage plans of a branch are owned by the branch: BranchId becomes the branch's
            // uuid, part of the key and a foreign key, and the provider columns take the names the
            // model gives them. No integer BranchId can be turned into a branch id, so the old
            // values go.
            migrationBuilder.DropIndex(
                name: "IX_AdminPanelBranchCoveragePlans_BranchId_CoveragePlanId",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelBranchCoveragePlans",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.AddColumn<Guid>(
                name: "BranchId",
                table: "AdminPanelBranchCoveragePlans",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.RenameColumn(
                name: "InsuranceCompanyId",
                table: "AdminPanelBranchCoveragePlans",
                newName: "InsuranceProviderId");

            migrationBuilder.RenameColumn(
                name: "InsuranceCompanyName",
                table: "AdminPanelBranchCoveragePlans",
                newName: "InsuranceProviderName");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelBranchCoveragePlans",
                table: "AdminPanelBranchCoveragePlans",
                columns: new[] { "BranchId", "Id" });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchCoveragePlans_BranchId_CoveragePlanId",
                table: "AdminPanelBranchCoveragePlans",
                columns: new[] { "BranchId", "CoveragePlanId" },
                unique: true);

            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelBranchCoveragePlans_AdminPanelBranches_BranchId",
                table: "AdminPanelBranchCoveragePlans",
                column: "BranchId",
                principalTable: "AdminPanelBranches",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // The branch authority roles of a lab user, and the log tables of price lists and
            // providers, take the shape the model gives them; their old rows go.
            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchRoles");

            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserBranchAuthorityRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false),
                    AuthorityBranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    AuthorityBranchName = table.Column<string>(type: "text", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    Roles = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelPritavikUserBranchAuthorityRoles", x => new { x.PritavikUserId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelPritavikUserBranchAuthorityRoles_AdminPanelPritav~",
                        column: x => x.PritavikUserId,
                        principalTable: "AdminPanelPritavikUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListLogs");

            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListId = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListCode = table.Column<string>(type: "text", nullable: false),
                    MainPriceListName = table.Column<string>(type: "text", nullable: false),
                    Action = table.Column<byte>(type: "smallint", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelMainPriceListLogs", x => new { x.MainPriceListId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelMainPriceListLogs_AdminPanelMainPriceLists_MainPr~",
                        column: x => x.MainPriceListId,
                        principalTable: "AdminPanelMainPriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropTable(
                name: "AdminPanelInsuranceProviderLogs");

            migrationBuilder.CreateTable(
                name: "AdminPanelInsuranceProviderLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceProviderCode = table.Column<string>(type: "text", nullable: true),
                    InsuranceProviderName = table.Column<string>(type: "text", nullable: false),
                    LogAction = table.Column<byte>(type: "smallint", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelInsuranceProviderLogs", x => new { x.InsuranceProviderId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelInsuranceProviderLogs_AdminPanelInsuranceProvider~",
                        column: x => x.InsuranceProviderId,
                        principalTable: "AdminPanelInsuranceProvider",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The testing units of a branch and their users stand in AdminPanelBranchTestingUnits
            // and AdminPanelBranchTestingUnitUsers; the tables of the earlier testing units go,
            // with their rows.
            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnitUsers");

            migrationBuilder.DropTable(
                name: "AdminPanelTestingUnits");

            // The tables no earlier migration creates.
            migrationBuilder.CreateTable(
                name: "AdminPanelCountries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CountryName = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelCountries", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCities",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CityName = table.Column<string>(type: "text", nullable: false),
                    Country_Name = table.Column<string>(type: "text", nullable: true),
                    State_Name = table.Column<string>(type: "text", nullable: true),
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
                    table.PrimaryKey("PK_AdminPanelCities", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelRegions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    RegionName = table.Column<string>(type: "text", nullable: false),
                    Country_Country = table.Column<string>(type: "text", nullable: true),
                    State_State = table.Column<string>(type: "text", nullable: true),
                    City_City = table.Column<string>(type: "text", nullable: true),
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
                    table.PrimaryKey("PK_AdminPanelRegions", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCurrencies",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelCurrencies", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelLocalizationTexts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CultureName = table.Column<string>(type: "text", nullable: false),
                    Key = table.Column<string>(type: "text", nullable: false),
                    Value = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelLocalizationTexts", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelPatientLocation",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelPatientLocation", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelTags",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelTags", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelTitles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    Code = table.Column<string>(type: "text", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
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
                    table.PrimaryKey("PK_AdminPanelTitles", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelTitles_TenantId_Code",
                table: "AdminPanelTitles",
                columns: new[] { "TenantId", "Code" },
                unique: true);

            migrationBuilder.CreateTable(
                name: "Announcements",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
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
                    table.PrimaryKey("PK_Announcements", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanLogActionEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlanLogActionEnum", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "CoveragePlanMainPriceListTypeEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CoveragePlanMainPriceListTypeEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "DocumentTypeEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentTypeEnum", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "InsuranceProviderLogActionEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InsuranceProviderLogActionEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "InsuranceStatusEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_InsuranceStatusEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LogTypeEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogTypeEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "MainPriceListLogActionEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MainPriceListLogActionEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ObligatorinessEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ObligatorinessEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "OrganizationTypeEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrganizationTypeEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PatientClassEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PatientClassEnum", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PriorityEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PriorityEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ServiceTypeEnums",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ServiceTypeEnums", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchRegions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: true),
                    CityName = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchRegions", x => new { x.BranchEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchRegions_AdminPanelBranches_BranchEntityId",
                        column: x => x.BranchEntityId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchCode = table.Column<string>(type: "text", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchUsers", x => new { x.BranchId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchUsers_AdminPanelBranches_BranchId",
                        column: x => x.BranchId,
                        principalTable: "AdminPanelBranches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelBranchTestingUnitUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TestingUnitId = table.Column<Guid>(type: "uuid", nullable: false),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    UserName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelBranchTestingUnitUsers", x => new { x.TestingUnitId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelBranchTestingUnitUsers_AdminPanelBranchTestingUni~",
                        column: x => x.TestingUnitId,
                        principalTable: "AdminPanelBranchTestingUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlanLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanId = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanCode = table.Column<string>(type: "text", nullable: false),
                    CoveragePlanName = table.Column<string>(type: "text", nullable: false),
                    Action = table.Column<byte>(type: "smallint", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: false),
                    LogType = table.Column<byte>(type: "smallint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlanLogs", x => new { x.CoveragePlanId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlanLogs_AdminPanelCoveragePlans_Coverage~",
                        column: x => x.CoveragePlanId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlans_ParentCoveragePlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlans_ParentCoveragePlans", x => new { x.CoveragePlanEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlans_ParentCoveragePlans_AdminPanelCover~",
                        column: x => x.CoveragePlanEntityId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlans_CompCoveragePlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlans_CompCoveragePlans", x => new { x.CoveragePlanEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlans_CompCoveragePlans_AdminPanelCoverag~",
                        column: x => x.CoveragePlanEntityId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelCoveragePlans_LastCompCoveragePlans",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    CoveragePlanEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    PriceList_PriceListId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelCoveragePlans_LastCompCoveragePlans", x => new { x.CoveragePlanEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelCoveragePlans_LastCompCoveragePlans_AdminPanelCov~",
                        column: x => x.CoveragePlanEntityId,
                        principalTable: "AdminPanelCoveragePlans",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelInsuranceProviderAddresses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceProviderEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    Country = table.Column<string>(type: "text", nullable: true),
                    City = table.Column<string>(type: "text", nullable: true),
                    Street = table.Column<string>(type: "text", nullable: true),
                    PostalCode = table.Column<string>(type: "text", nullable: true),
                    IsHeadquarter = table.Column<bool>(type: "boolean", nullable: false),
                    Directions = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelInsuranceProviderAddresses", x => new { x.InsuranceProviderEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelInsuranceProviderAddresses_AdminPanelInsurancePro~",
                        column: x => x.InsuranceProviderEntityId,
                        principalTable: "AdminPanelInsuranceProvider",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelOrganizationAddresses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    OrganizationEntityId = table.Column<Guid>(type: "uuid", nullable: false),
                    IsMain = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelOrganizationAddresses", x => new { x.OrganizationEntityId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelOrganizationAddresses_AdminPanelOrganizations_Org~",
                        column: x => x.OrganizationEntityId,
                        principalTable: "AdminPanelOrganizations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelServiceChildServices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ParentId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelServiceChildServices", x => new { x.ParentId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelServiceChildServices_AdminPanelServices_ParentId",
                        column: x => x.ParentId,
                        principalTable: "AdminPanelServices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelServiceQuestions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceId = table.Column<Guid>(type: "uuid", nullable: false),
                    QuestionId = table.Column<Guid>(type: "uuid", nullable: false),
                    QuestionName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelServiceQuestions", x => new { x.ServiceId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelServiceQuestions_AdminPanelServices_ServiceId",
                        column: x => x.ServiceId,
                        principalTable: "AdminPanelServices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelServiceQuestions");

            migrationBuilder.DropTable(
                name: "AdminPanelServiceChildServices");

            migrationBuilder.DropTable(
                name: "AdminPanelOrganizationAddresses");

            migrationBuilder.DropTable(
                name: "AdminPanelInsuranceProviderAddresses");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlans_LastCompCoveragePlans");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlans_CompCoveragePlans");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlans_ParentCoveragePlans");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanLogs");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchTestingUnitUsers");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchUsers");

            migrationBuilder.DropTable(
                name: "AdminPanelBranchRegions");

            migrationBuilder.DropTable(
                name: "ServiceTypeEnums");

            migrationBuilder.DropTable(
                name: "PriorityEnums");

            migrationBuilder.DropTable(
                name: "PatientClassEnum");

            migrationBuilder.DropTable(
                name: "OrganizationTypeEnums");

            migrationBuilder.DropTable(
                name: "ObligatorinessEnums");

            migrationBuilder.DropTable(
                name: "MainPriceListLogActionEnums");

            migrationBuilder.DropTable(
                name: "LogTypeEnums");

            migrationBuilder.DropTable(
                name: "InsuranceStatusEnums");

            migrationBuilder.DropTable(
                name: "InsuranceProviderLogActionEnums");

            migrationBuilder.DropTable(
                name: "DocumentTypeEnum");

            migrationBuilder.DropTable(
                name: "CoveragePlanMainPriceListTypeEnums");

            migrationBuilder.DropTable(
                name: "AdminPanelCoveragePlanLogActionEnum");

            migrationBuilder.DropTable(
                name: "Announcements");

            migrationBuilder.DropTable(
                name: "AdminPanelTitles");

            migrationBuilder.DropTable(
                name: "AdminPanelTags");

            migrationBuilder.DropTable(
                name: "AdminPanelPatientLocation");

            migrationBuilder.DropTable(
                name: "AdminPanelLocalizationTexts");

            migrationBuilder.DropTable(
                name: "AdminPanelCurrencies");

            migrationBuilder.DropTable(
                name: "AdminPanelRegions");

            migrationBuilder.DropTable(
                name: "AdminPanelCities");

            migrationBuilder.DropTable(
                name: "AdminPanelCountries");

            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnits",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelTestingUnits", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "AdminPanelTestingUnitUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TestingUnitId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelTestingUnitUsers", x => new { x.TestingUnitId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelTestingUnitUsers_AdminPanelTestingUnits_TestingUn~",
                        column: x => x.TestingUnitId,
                        principalTable: "AdminPanelTestingUnits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropTable(
                name: "AdminPanelInsuranceProviderLogs");

            migrationBuilder.CreateTable(
                name: "AdminPanelInsuranceProviderLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Edition = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: true),
                    BatchPackageFormat = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: true),
                    BatchFileExtension = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    InsuranceProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                    InsuranceProviderCode = table.Column<string>(type: "text", nullable: true),
                    SubmitedBy = table.Column<Guid>(type: "uuid", nullable: false),
                    SubmissionDateTime = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    ScreeningConfigurationJson = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelInsuranceProviderLogs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdminPanelInsuranceProviderLogs_AdminPanelInsuranceProvider~",
                        column: x => x.InsuranceProviderId,
                        principalTable: "AdminPanelInsuranceProvider",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.DropTable(
                name: "AdminPanelMainPriceListLogs");

            migrationBuilder.CreateTable(
                name: "AdminPanelMainPriceListLogs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    MainPriceListId = table.Column<Guid>(type: "uuid", nullable: false),
                    SwitchType = table.Column<Guid>(type: "uuid", nullable: false),
                    Type = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceSampleId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceContainerId = table.Column<Guid>(type: "uuid", nullable: false),
                    TubeType = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceContainerLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServicePackageId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServicePackageLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceCodeId = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceCodeLabel = table.Column<Guid>(type: "uuid", nullable: false),
                    ServiceLevel = table.Column<byte[]>(type: "bytea", nullable: false),
                    ServiceDetail = table.Column<byte[]>(type: "bytea", nullable: false),
                    BasePrice = table.Column<long>(type: "bigint", nullable: false),
                    PricePerSite = table.Column<decimal>(type: "numeric", nullable: false),
                    Unit = table.Column<byte[]>(type: "bytea", nullable: false),
                    TitrationTUBEContainer = table.Column<byte[]>(type: "bytea", nullable: false),
                    AbsorptionRate = table.Column<byte[]>(type: "bytea", nullable: false),
                    VialCapacity = table.Column<decimal>(type: "numeric", nullable: false),
                    Quantity = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumInitialCoA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumFinalCoA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumTfA = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumTfC = table.Column<byte[]>(type: "bytea", nullable: false),
                    NominalH1 = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumH1 = table.Column<byte[]>(type: "bytea", nullable: false),
                    NominalH2 = table.Column<byte[]>(type: "bytea", nullable: false),
                    MaximumH2 = table.Column<byte[]>(type: "bytea", nullable: false),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelMainPriceListLogs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AdminPanelMainPriceListLogs_AdminPanelMainPriceLists_MainPr~",
                        column: x => x.MainPriceListId,
                        principalTable: "AdminPanelMainPriceLists",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserBranchAuthorityRoles");

            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserBranchRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AdminPanelPritavikUserBranchRoles", x => new { x.PritavikUserId, x.Id });
                    table.ForeignKey(
                        name: "FK_AdminPanelPritavikUserBranchRoles_AdminPanelPritavikUsers_PritavikUserId",
                        column: x => x.PritavikUserId,
                        principalTable: "AdminPanelPritavikUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelBranchCoveragePlans_AdminPanelBranches_BranchId",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelBranchCoveragePlans_BranchId_CoveragePlanId",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelBranchCoveragePlans",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.RenameColumn(
                name: "InsuranceProviderName",
                table: "AdminPanelBranchCoveragePlans",
                newName: "InsuranceCompanyName");

            migrationBuilder.RenameColumn(
                name: "InsuranceProviderId",
                table: "AdminPanelBranchCoveragePlans",
                newName: "InsuranceCompanyId");

            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "AdminPanelBranchCoveragePlans");

            migrationBuilder.AddColumn<int>(
                name: "BranchId",
                table: "AdminPanelBranchCoveragePlans",
                type: "integer",
                nullable: false)
                .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelBranchCoveragePlans",
                table: "AdminPanelBranchCoveragePlans",
                column: "Id");

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelBranchCoveragePlans_BranchId_CoveragePlanId",
                table: "AdminPanelBranchCoveragePlans",
                columns: new[] { "BranchId", "CoveragePlanId" },
                unique: true);

            migrationBuilder.DropColumn(
                name: "BranchActive",
                table: "AdminPanelCoveragePlanAllowedBranches");

            migrationBuilder.DropColumn(
                name: "BranchName",
                table: "AdminPanelCoveragePlanAllowedBranches");

            migrationBuilder.DropColumn(
                name: "BranchId",
                table: "AdminPanelCoveragePlanAllowedBranches");

            migrationBuilder.DropColumn(
                name: "CoveragePlanCode",
                table: "AdminPanelCoveragePlanAllowedBranches");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoValue",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoTypeName",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoTypeId",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoValue",
                table: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoTypeName",
                table: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.DropColumn(
                name: "AdditionalInfoTypeId",
                table: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.AddColumn<bool>(
                name: "IsActive",
                table: "AdminPanelServices",
                type: "boolean",
                nullable: false,
                defaultValue: true);

            migrationBuilder.AddColumn<int>(
                name: "MaximumRequestLimitPerPatient",
                table: "AdminPanelCoveragePlans",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelInsuranceProvider_TenantId_Code",
                table: "AdminPanelInsuranceProvider");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelDoctors_TenantId_Code",
                table: "AdminPanelDoctors");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelPritavikUsers_TenantId_Code",
                table: "AdminPanelPritavikUsers");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelPatients_TenantId_Code",
                table: "AdminPanelPatients");

            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "AdminPanelPritavikUsers",
                type: "text",
                nullable: false,
                defaultValueSql: "nextval('public.\"CodeSequence\"')",
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldDefaultValueSql: "nextval('public.\"CodeSequence\"')");

            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "text",
                oldNullable: true,
                oldDefaultValueSql: "nextval('public.\"CodeSequence\"')");

            migrationBuilder.AddColumn<string>(
                name: "Email",
                table: "AdminPanelPatients",
                type: "character varying(255)",
                maxLength: 255,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "UserName",
                table: "AdminPanelPatients",
                type: "character varying(50)",
                maxLength: 50,
                nullable: false,
                defaultValue: "");

            migrationBuilder.RenameColumn(
                name: "Title_Name",
                table: "AdminPanelPatients",
                newName: "Title_TitleName");

            migrationBuilder.RenameColumn(
                name: "Title_Id",
                table: "AdminPanelPatients",
                newName: "Title_TitleId");

            migrationBuilder.RenameColumn(
                name: "IdentityType_Name",
                table: "AdminPanelPatients",
                newName: "IdentityType_IdentityTypeName");

            migrationBuilder.RenameColumn(
                name: "IdentityType_Id",
                table: "AdminPanelPatients",
                newName: "IdentityType_IdentityTypeId");

            migrationBuilder.RenameColumn(
                name: "Nationality_Name",
                table: "AdminPanelPatients",
                newName: "Nationality_NationalityName");

            migrationBuilder.RenameColumn(
                name: "Nationality_Id",
                table: "AdminPanelPatients",
                newName: "Nationality_NationalityId");
        }
    }
}
