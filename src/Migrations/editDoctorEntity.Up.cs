/*
 * Runs the Up step of an Entity Framework Core migration against PostgreSQL. It adds a specialty
 * table with audit and soft-delete columns and an integer-keyed financial disclosure type table.
 * It adds two child tables of AdminPanelDoctors and a set of optional doctor columns. It then
 * swaps the child tables' restrict foreign keys for cascading ones behind composite (DoctorId, Id)
 * primary keys. The steps run in order, so AdminPanelDoctors must already exist, and each foreign
 * key is dropped before one of the same name is added again.
 */
#nullable disable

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
    [Migration("20240626112706_editDoctorEntity")]
    public partial class editDoctorEntity : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No value-generation annotation is set on Id, so each insert must supply its Guid.
            // IsDeleted defaults to false, so a row inserted without it counts as not deleted. The
            // timestamp columns are "without time zone" and keep no offset with the stored value.
            migrationBuilder.CreateTable(
                name: "AdminPanelSpecialties",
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
                    // The key is Id alone, so each specialty Guid can appear only once in the
                    // whole table.
                    table.PrimaryKey("PK_AdminPanelSpecialties", x => x.Id);
                });

            // IdentityByDefaultColumn makes this a GENERATED BY DEFAULT identity column.
            // PostgreSQL fills Id when an insert omits it, but it still accepts an explicit value,
            // such as a fixed number for each named type.
            migrationBuilder.CreateTable(
                name: "AdminPanelFinancialDisclosureTypeEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The single-column integer key on Id is the only constraint on this table;
                    // Name has no unique index.
                    table.PrimaryKey("PK_AdminPanelFinancialDisclosureTypeEnum", x => x.Id);
                });

            // The doctor's lab users and specialties, keyed below once the tables exist.
            migrationBuilder.CreateTable(
                name: "AdminPanelDoctorPritavikUsers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DoctorId = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false),
                    PritavikUserName = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // While this Restrict key stands, deleting a doctor who still has rows here
                    // fails. The table is created with no primary key at this point.
                    table.ForeignKey(
                        name: "FK_AdminPanelDoctorPritavikUsers_AdminPanelDoctors_DoctorId",
                        column: x => x.DoctorId,
                        principalTable: "AdminPanelDoctors",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // SpecialtyId gets no foreign key to AdminPanelSpecialties anywhere in this step, so
            // the database does not check it. The Specialty text is stored beside the id and is
            // not kept in step with it.
            migrationBuilder.CreateTable(
                name: "AdminPanelDoctorSpecialties",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DoctorId = table.Column<Guid>(type: "uuid", nullable: false),
                    SpecialtyId = table.Column<Guid>(type: "uuid", nullable: false),
                    Specialty = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // This has the same Restrict behaviour as the key above, and it too is
                    // replaced at the end of Up.
                    table.ForeignKey(
                        name: "FK_AdminPanelDoctorSpecialties_AdminPanelDoctors_DoctorId",
                        column: x => x.DoctorId,
                        principalTable: "AdminPanelDoctors",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // The doctor's address, financial disclosure, license, note and portal login: all
            // optional but the portal access flag, which starts off for existing doctors.
            migrationBuilder.AddColumn<bool>(
                name: "AccessPortal",
                table: "AdminPanelDoctors",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // Nullable columns need no default, so existing doctor rows simply get NULL here and
            // in each column below.
            migrationBuilder.AddColumn<string>(
                name: "AddressLine",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_CityName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_CountryName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // No foreign key is added for Address_RegionId, so any Guid or NULL is accepted.
            migrationBuilder.AddColumn<Guid>(
                name: "Address_RegionId",
                table: "AdminPanelDoctors",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_RegionName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_StateName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // No foreign key links this column to AdminPanelFinancialDisclosureTypeEnum, so the
            // database accepts any integer here, including one with no matching row.
            migrationBuilder.AddColumn<int>(
                name: "FinancialDisclosureType",
                table: "AdminPanelDoctors",
                type: "integer",
                nullable: true);

            // The numeric type has no precision or scale here, so PostgreSQL stores the value at
            // whatever precision it is given.
            migrationBuilder.AddColumn<decimal>(
                name: "FinancialDisclosureValue",
                table: "AdminPanelDoctors",
                type: "numeric",
                nullable: true);

            // LoginUserId has no foreign key, and LoginUserName is kept as separate text, so
            // nothing ties the two together in the database.
            migrationBuilder.AddColumn<Guid>(
                name: "LoginUserId",
                table: "AdminPanelDoctors",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LoginUserName",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // Nothing makes the license number unique, so two doctors may share one.
            migrationBuilder.AddColumn<string>(
                name: "MedicalLicenseNumber",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // Note is unbounded text; a NULL is left in place for every existing doctor.
            migrationBuilder.AddColumn<string>(
                name: "Note",
                table: "AdminPanelDoctors",
                type: "text",
                nullable: true);

            // There is no check constraint, so the database takes any value, such as -5 or 150,
            // and any range rule must live in application code.
            migrationBuilder.AddColumn<decimal>(
                name: "PatientDiscount",
                table: "AdminPanelDoctors",
                type: "numeric",
                nullable: true);

            // Constraint names must be unique, so this key is dropped first; re-adding the same
            // name below while it still existed would fail.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorPritavikUsers_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorPritavikUsers");

            // This drops the second Restrict key for the same reason, before its Cascade
            // replacement is added.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorSpecialties_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorSpecialties");

            // The key (DoctorId, Id) makes Id unique only within one doctor, so the same Id may
            // appear under two doctors. Because DoctorId comes first, the key's index also serves
            // lookups by doctor. Adding it succeeds here because the table was created empty in
            // this same step.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorPritavikUsers",
                table: "AdminPanelDoctorPritavikUsers",
                columns: new[] { "DoctorId", "Id" });

            // This is the same composite key as above, so a SpecialtyId may repeat for one doctor
            // as long as each row's Id differs.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorSpecialties",
                table: "AdminPanelDoctorSpecialties",
                columns: new[] { "DoctorId", "Id" });

            // With Cascade, deleting a doctor row now also deletes that doctor's rows in this
            // table instead of being refused.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelDoctorPritavikUsers_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorPritavikUsers",
                column: "DoctorId",
                principalTable: "AdminPanelDoctors",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting a doctor also removes that doctor's specialty links, but the
            // AdminPanelSpecialties rows themselves stay untouched.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelDoctorSpecialties_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorSpecialties",
                column: "DoctorId",
                principalTable: "AdminPanelDoctors",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
