/*
 * An Entity Framework Core migration that creates the table holding contact info types for a
 * PostgreSQL database, with column types such as uuid and timestamp without time zone. Each type
 * has a name and five required flags, one for each kind of owner, stored as byte values in
 * smallint columns that default to 0 when an insert leaves them out. The table also gets
 * concurrency, creation, modification and soft-delete columns. Down reverses Up by dropping the
 * same table, so the two must name the same table.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class ContactInfoTypeEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One flag per kind of owner says whether it must give a value of this type.
            migrationBuilder.CreateTable(
                name: "AdminPanelContactInfoTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    IsUserRequired = table.Column<byte>(type: "smallint", nullable: false, defaultValue: (byte)0),
                    IsPatientRequired = table.Column<byte>(type: "smallint", nullable: false, defaultValue: (byte)0),
                    IsDoctorRequired = table.Column<byte>(type: "smallint", nullable: false, defaultValue: (byte)0),
                    IsPhlebotomistRequired = table.Column<byte>(type: "smallint", nullable: false, defaultValue: (byte)0),
                    IsBranchRequired = table.Column<byte>(type: "smallint", nullable: false, defaultValue: (byte)0),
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
                    // Id is the only key and has no database default, so every insert must supply
                    // its own non-null Guid, and a repeated Guid is rejected.
                    table.PrimaryKey("PK_AdminPanelContactInfoTypes", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Up creates only this one table, so dropping it fully undoes the migration, but every
            // stored contact info type is lost with it.
            migrationBuilder.DropTable(
                name: "AdminPanelContactInfoTypes");
        }
    }
}
