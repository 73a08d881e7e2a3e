/*
 * Moves the AdminPanelPatients schema forward and back with Entity Framework Core on PostgreSQL
 * through Npgsql. Up creates four lookup tables, bounds three existing text columns of the
 * patients table, renames two of its columns and adds twenty-one new ones. Down drops the four
 * tables and the same twenty-one columns, renames the two columns back and widens the three
 * bounded columns to text again. The attributes tie the class to adminpanelDbContext and give it
 * the identifier by which the migrations tool orders it and records it as applied.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

#pragma warning disable CS1591

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240624120000_patientUpdates")]
    public partial class patientUpdates : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The two enum-style tables key on an integer identity. Under "by default", PostgreSQL
            // fills Id when an insert leaves it out but still accepts an explicit value, so seeded
            // ids can match the numbers an application enum uses.
            migrationBuilder.CreateTable(
                name: "AdminPanelBloodGroupEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // Only the primary key is declared. No foreign key from AdminPanelPatients
                    // points at this table or at the gender table.
                    table.PrimaryKey("PK_AdminPanelBloodGroupEnum", x => x.Id);
                });

            // Same shape as the blood group table: an identity Id and a required unbounded Name.
            migrationBuilder.CreateTable(
                name: "AdminPanelGenderEnum",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The patients' Gender column added later is smallint, while this Id is
                    // integer, and nothing in the schema links the two.
                    table.PrimaryKey("PK_AdminPanelGenderEnum", x => x.Id);
                });

            // Unlike the enum tables, the Id here is a uuid with no value generation, so every
            // insert must supply it. The remaining columns hold extra properties, a concurrency
            // stamp, creation and modification audit data and soft-delete markers.
            migrationBuilder.CreateTable(
                name: "AdminPanelIdentityType",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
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
                    // IsDeleted defaults to false, so a row inserted without that column counts as
                    // not deleted. The deletion columns stay null until a delete is recorded.
                    table.PrimaryKey("PK_AdminPanelIdentityType", x => x.Id);
                });

            // Same column set as the identity type table, except that Name allows 100 characters
            // instead of 50.
            migrationBuilder.CreateTable(
                name: "AdminPanelNationality",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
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
                    // The patients table gets a plain uuid Nationality_NationalityId below, with
                    // no foreign key to this key, so the database does not check that the two
                    // match.
                    table.PrimaryKey("PK_AdminPanelNationality", x => x.Id);
                });

            // The login details of a patient get length limits.
            migrationBuilder.AlterColumn<string>(
                name: "UserName",
                table: "AdminPanelPatients",
                type: "character varying(50)",
                maxLength: 50,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text");

            // PostgreSQL converts text to varchar(n) here with an assignment cast. That cast
            // raises an error for any stored value longer than the limit, unless the excess is
            // only trailing spaces. A 16-character phone number would make this step fail, and the
            // same holds for UserName above 50 and Email above 255.
            migrationBuilder.AlterColumn<string>(
                name: "PhoneNumber",
                table: "AdminPanelPatients",
                type: "character varying(15)",
                maxLength: 15,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text");

            // Email keeps its non-null rule. Only the type and the 255-character bound change.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "AdminPanelPatients",
                type: "character varying(255)",
                maxLength: 255,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "text");

            // Renames keep the stored values: the surname column holds the nationality name from
            // here on, and the name column the value of the identity document.
            migrationBuilder.RenameColumn(
                name: "SurName",
                table: "AdminPanelPatients",
                newName: "Nationality_NationalityName");

            // None of the added columns below is named SurName or Name. The renames and the
            // additions therefore cannot collide, whichever runs first.
            migrationBuilder.RenameColumn(
                name: "Name",
                table: "AdminPanelPatients",
                newName: "IdentityType_IdentityTypeValue");

            // Existing patients get empty or zero values in the required columns.
            migrationBuilder.AddColumn<string>(
                name: "AddressLine",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // The Address_ columns are plain nullable text and uuid columns. Existing patients get
            // null in each of them.
            migrationBuilder.AddColumn<string>(
                name: "Address_CityName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_CountryName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // The region id is stored without a foreign key, next to the region name, so the two
            // are kept in step only by whatever writes them.
            migrationBuilder.AddColumn<Guid>(
                name: "Address_RegionId",
                table: "AdminPanelPatients",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_RegionName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Address_StateName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // Age and DateOfBirth are separate stored columns. The schema does not derive one from
            // the other.
            migrationBuilder.AddColumn<int>(
                name: "Age",
                table: "AdminPanelPatients",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Npgsql stores a CLR byte as smallint, because PostgreSQL has no one-byte integer
            // type. Existing rows get 0 here, as they do in Gender.
            migrationBuilder.AddColumn<byte>(
                name: "BloodGroup",
                table: "AdminPanelPatients",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);

            // Code is nullable and has no unique index, so several patients may share one value or
            // have none.
            migrationBuilder.AddColumn<string>(
                name: "Code",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // The default is DateTime.MinValue, 0001-01-01 00:00. PostgreSQL's timestamp range
            // covers it, and it is the date every existing patient receives.
            migrationBuilder.AddColumn<DateTime>(
                name: "DateOfBirth",
                table: "AdminPanelPatients",
                type: "timestamp without time zone",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<byte>(
                name: "Gender",
                table: "AdminPanelPatients",
                type: "smallint",
                nullable: false,
                defaultValue: (byte)0);

            // GivenName is the only added text column declared non-null. Every other added text
            // column accepts null.
            migrationBuilder.AddColumn<string>(
                name: "GivenName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                defaultValue: "");

            // Height and Weight are nullable doubles, so existing rows hold null. The schema
            // records no unit for either.
            migrationBuilder.AddColumn<double>(
                name: "Height",
                table: "AdminPanelPatients",
                type: "double precision",
                nullable: true);

            // Together with the renamed IdentityType_IdentityTypeValue column, this id and the
            // name column below describe one identity document per patient.
            migrationBuilder.AddColumn<Guid>(
                name: "IdentityType_IdentityTypeId",
                table: "AdminPanelPatients",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "IdentityType_IdentityTypeName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // InsuranceNumber is free text with no length bound, unlike the three bounded login
            // columns.
            migrationBuilder.AddColumn<string>(
                name: "InsuranceNumber",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LastName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "MiddleName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // This is the id half of the nationality pair. The name half is the renamed
            // Nationality_NationalityName column.
            migrationBuilder.AddColumn<Guid>(
                name: "Nationality_NationalityId",
                table: "AdminPanelPatients",
                type: "uuid",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Title",
                table: "AdminPanelPatients",
                type: "text",
                nullable: true);

            // Weight is the last step of Up. Down mirrors the steps in its own order, starting
            // with the tables.
            migrationBuilder.AddColumn<double>(
                name: "Weight",
                table: "AdminPanelPatients",
                type: "double precision",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a lookup table discards its rows. No foreign key depends on these tables,
            // so their drop order among themselves and relative to the column drops does not
            // matter.
            migrationBuilder.DropTable(
                name: "AdminPanelBloodGroupEnum");

            migrationBuilder.DropTable(
                name: "AdminPanelGenderEnum");

            migrationBuilder.DropTable(
                name: "AdminPanelIdentityType");

            migrationBuilder.DropTable(
                name: "AdminPanelNationality");

            // Each DropColumn discards the data written to that column since Up ran. Running Up
            // again restores only the defaults, not the values.
            migrationBuilder.DropColumn(
                name: "AddressLine",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_CityName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_CountryName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_RegionId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_RegionName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Address_StateName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Age",
                table: "AdminPanelPatients");

            // Dropping BloodGroup and Gender leaves the smallint values with nothing to refer to,
            // while their lookup tables are already gone.
            migrationBuilder.DropColumn(
                name: "BloodGroup",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Code",
                table: "AdminPanelPatients");

            // Patients' dates of birth are lost here, along with Age two steps earlier.
            migrationBuilder.DropColumn(
                name: "DateOfBirth",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Gender",
                table: "AdminPanelPatients");

            // GivenName is dropped like the nullable columns. Its non-null default does not affect
            // the drop.
            migrationBuilder.DropColumn(
                name: "GivenName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Height",
                table: "AdminPanelPatients");

            // The identity type id and name are dropped, but the value column survives because it
            // is renamed back to Name below.
            migrationBuilder.DropColumn(
                name: "IdentityType_IdentityTypeId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "IdentityType_IdentityTypeName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "InsuranceNumber",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "LastName",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "MiddleName",
                table: "AdminPanelPatients");

            // Only the nationality id is dropped. Its name column is kept and renamed to SurName
            // right after the drops end.
            migrationBuilder.DropColumn(
                name: "Nationality_NationalityId",
                table: "AdminPanelPatients");

            migrationBuilder.DropColumn(
                name: "Title",
                table: "AdminPanelPatients");

            // The drops have removed every added column by this point, so none of them can block
            // the renames that follow.
            migrationBuilder.DropColumn(
                name: "Weight",
                table: "AdminPanelPatients");

            // Renaming keeps each stored value, so the renamed columns round-trip through Up and
            // Down unchanged.
            migrationBuilder.RenameColumn(
                name: "Nationality_NationalityName",
                table: "AdminPanelPatients",
                newName: "SurName");

            // Name likewise inherits the identity type values.
            migrationBuilder.RenameColumn(
                name: "IdentityType_IdentityTypeValue",
                table: "AdminPanelPatients",
                newName: "Name");

            // Widening a varchar to text on PostgreSQL keeps every existing value.
            migrationBuilder.AlterColumn<string>(
                name: "UserName",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(50)",
                oldMaxLength: 50);

            // After Down, values longer than 50, 15 or 255 characters can be stored again. A later
            // Up would then fail at the bounding step for such rows.
            migrationBuilder.AlterColumn<string>(
                name: "PhoneNumber",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(15)",
                oldMaxLength: 15);

            // Same widening as UserName.
            migrationBuilder.AlterColumn<string>(
                name: "Email",
                table: "AdminPanelPatients",
                type: "text",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(255)",
                oldMaxLength: 255);
        }
    }
}
