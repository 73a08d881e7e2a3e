/*
 * Entity Framework Core migration for a PostgreSQL database (uuid, text and timestamp column
 * types) that adds one table of contact details, AdminPanelContactInfo, and takes it away again.
 * Up creates the table with its columns and primary key, and Down drops it. The migration tooling
 * runs these methods rather than other code calling them. The two methods share no state.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class contactInfo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A contact detail of any owner, named by EntityType and EntityTypeId, with a copy of
            // its contact info type: the type's id, name and one required flag per kind of owner.
            migrationBuilder.CreateTable(
                name: "AdminPanelContactInfo",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    ContactInfoValue = table.Column<string>(type: "text", nullable: false),
                    EntityType = table.Column<string>(type: "character varying(1)", maxLength: 1, nullable: false),
                    EntityTypeId = table.Column<Guid>(type: "uuid", nullable: false),
                    ContactInfoType_ContactInfoTypeId = table.Column<Guid>(type: "uuid", nullable: true),
                    ContactInfoType_Name = table.Column<string>(type: "text", nullable: true),
                    ContactInfoType_IsUserRequired = table.Column<byte>(type: "smallint", nullable: true),
                    ContactInfoType_IsPatientRequired = table.Column<byte>(type: "smallint", nullable: false),
                    ContactInfoType_IsDoctorRequired = table.Column<byte>(type: "smallint", nullable: false),
                    ContactInfoType_IsPhlebotomistRequired = table.Column<byte>(type: "smallint", nullable: false),
                    ContactInfoType_IsBranchRequired = table.Column<byte>(type: "smallint", nullable: false),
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
                    // The key is Id alone, so one owner (an EntityType and EntityTypeId pair) may
                    // hold any number of rows, even several with the same contact info type. This
                    // key is the only constraint declared here, so no foreign key links
                    // EntityTypeId or ContactInfoType_ContactInfoTypeId to another table, and no
                    // index covers lookups by owner.
                    table.PrimaryKey("PK_AdminPanelContactInfo", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every row in it, including soft-deleted ones with
            // IsDeleted true, so rolling this migration back loses all stored contact details.
            migrationBuilder.DropTable(
                name: "AdminPanelContactInfo");
        }
    }
}
