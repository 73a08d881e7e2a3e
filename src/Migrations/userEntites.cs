using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20231219142344_userEntites")]
    public partial class userEntites : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each kind of user refers to its identity account by UserId, at most one row per
            // account.
            migrationBuilder.CreateTable(
                name: "AdminPanelPatient",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    UserId = table.Column<Guid>(type: "uuid", nullable: true),
                    Name = table.Column<string>(type: "text", nullable: true),
                    SurName = table.Column<string>(type: "text", nullable: true),
                    UserName = table.Column<string>(type: "text", nullable: false),
                    PhoneNumber = table.Column<string>(type: "text", nullable: false),
                    Email = table.Column<string>(type: "text", nullable: false),
                    Password = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true),
                    Address_AddressLine1 = table.Column<string>(type: "text", nullable: true),
                    Address_AddressLine2 = table.Column<string>(type: "text", nullable: true),
                    Address_Block = table.Column<string>(type: "text", nullable: true),
                    Address_BuildingName = table.Column<string>(type: "text", nullable: true),
                    Address_CityCode = table.Column<string>(type: "text", nullable: true),
                    Address_CountryDialingCode = table.Column<string>(type: "text", nullable: true),
                    Address_HouseNumber = table.Column<string>(type: "text", nullable: true),
                    Address_PostalCode = table.Column<string>(type: "text", nullable: true),
                    Address_Road = table.Column<string>(type: "text", nullable: true),
                    Address_State = table.Column<string>(type: "text", nullable: true),
                    Address_Floor = table.Column<string>(type: "text", nullable: true),
                    Address_Unit = table.Column<string>(type: "text", nullable: true),
                    PatientAdditionalInfoValueObject_UrinDrug = table.Column<string>(type: "text", nullable: true),
                    PatientAdditionalInfoValueObject_FingerPrint = table.Column<string>(type: "text", nullable: true),
                    PatientAdditionalInfoValueObject_Document = table.Column<string>(type: "text", nullable: true),
                    PatientAdditionalInfoValueObject_Signature = table.Column<string>(type: "text", nullable: true),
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
                    table.PrimaryKey("PK_AdminPanelPatient", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPatient_UserId",
                table: "AdminPanelPatient",
                column: "UserId",
                unique: true);

            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUser",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BranchId = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikRoleId = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    UserId = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: true),
                    SurName = table.Column<string>(type: "text", nullable: true),
                    UserName = table.Column<string>(type: "text", nullable: false),
                    Email = table.Column<string>(type: "text", nullable: false),
                    PhoneNumber = table.Column<string>(type: "text", nullable: false),
                    Password = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: false),
                    pritavikUserAdditionalInfoValueObject_CreatedfromHCP = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_EMPLastUpdateDateTime = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Ecsstatus = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Ecstransferdate = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Empolderlocation = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Empolderupdatedate = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Empreference = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Empusername = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Isorganization = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_NHSDisplayName = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_PracticeGDSlastupdatedda = table.Column<string>(name: "pritavikUserAdditionalInfoValueObject_PracticeGDSlastupdatedda~", type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_PracticeStupId = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_PracticeWhenActioned = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Tcsstatus = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Tcstransferdate = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_TransferOutStatus = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Validationstatus = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Webrecstatus = table.Column<string>(type: "text", nullable: true),
                    pritavikUserAdditionalInfoValueObject_Webrectransferdate = table.Column<string>(type: "text", nullable: true),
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
                    // The key holds the lab user's branch and role as well; Id alone is kept unique
                    // too, so that the branch role table of the next migrations can refer to it.
                    table.PrimaryKey("PK_AdminPanelPritavikUser", x => new { x.Id, x.BranchId, x.PritavikRoleId });
                    table.UniqueConstraint("AK_AdminPanelPritavikUser_Id", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPritavikUser_UserId",
                table: "AdminPanelPritavikUser",
                column: "UserId",
                unique: true);

            migrationBuilder.CreateTable(
                name: "AdminPanelDoctor",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                    UserId = table.Column<Guid>(type: "uuid", nullable: true),
                    Password = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true),
                    LoginPassword = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_CreatedfromHCP = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Customtitle = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_EMPLastUpdateDateTime = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Ecsstatus = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Ecstransferdate = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Empolderlocation = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Empolderupdatedate = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Empreference = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Empusername = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_ISREG = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Isorganization = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_NHSDisplayName = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_PracticeGDSlastupdateddate = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_PracticeOrdertype = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_PracticeStupId = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_PracticeWhenActioned = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Tcsstatus = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Tcstransferdate = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_TransferOutStatus = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Validationstatus = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Webrecstatus = table.Column<string>(type: "text", nullable: true),
                    DoctorAdditionalInfoValueObject_Webrectransferdate = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_AddressLine1 = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_AddressLine2 = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_City = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_Country = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_County = table.Column<string>(type: "text", nullable: true),
                    DoctorAddressValueObject_PostCode = table.Column<string>(type: "text", nullable: true),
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
                    table.PrimaryKey("PK_AdminPanelDoctor", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelDoctor_UserId",
                table: "AdminPanelDoctor",
                column: "UserId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "AdminPanelDoctor");

            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUser");

            migrationBuilder.DropTable(
                name: "AdminPanelPatient");
        }
    }
}
