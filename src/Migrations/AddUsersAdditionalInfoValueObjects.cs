/*
 * Creates the contact-info tables for doctors and for Pritavik users, and Down drops both. Each
 * row is owned by one parent through a cascading foreign key and is keyed by the pair of owner Id
 * and row Id. Phone numbers are stored as PostgreSQL text arrays and IsRequired as a smallint, so
 * a byte value from 0 to 255 fits.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240310091122_AddUsersAdditionalInfoValueObjects")]
    public partial class AddUsersAdditionalInfoValueObjects : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Doctor rows hold phone numbers and a single Url of at most 512 characters. Both may
            // be null, while IsRequired may not.
            migrationBuilder.CreateTable(
                name: "AdminPanelDoctorAdditionalInfo",
                columns: table => new
                {
                    DoctorId = table.Column<Guid>(type: "uuid", nullable: false),
                    TelephoneNumbers = table.Column<string[]>(type: "text[]", nullable: true),
                    Url = table.Column<string>(type: "character varying(512)", maxLength: 512, nullable: true),
                    IsRequired = table.Column<byte>(type: "smallint", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets one doctor own several rows, each told apart by Id.
                    table.PrimaryKey("PK_AdminPanelDoctorAdditionalInfo", x => new { x.DoctorId, x.Id });
                    // With cascade delete, removing an AdminPanelDoctors row also removes all of
                    // its contact rows.
                    table.ForeignKey(
                        name: "FK_AdminPanelDoctorAdditionalInfo_AdminPanelDoctors_DoctorId",
                        column: x => x.DoctorId,
                        principalTable: "AdminPanelDoctors",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The Pritavik table has no Url column and holds a second number array,
            // FreeTelephoneNumbers, instead.
            migrationBuilder.CreateTable(
                name: "AdminPanelPritavikUserAdditionalInfo",
                columns: table => new
                {
                    PritavikUserId = table.Column<Guid>(type: "uuid", nullable: false),
                    TelephoneNumbers = table.Column<string[]>(type: "text[]", nullable: true),
                    FreeTelephoneNumbers = table.Column<string[]>(type: "text[]", nullable: true),
                    IsRequired = table.Column<byte>(type: "smallint", nullable: false),
                    Id = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    // Id is unique only per PritavikUserId; the same Id may repeat under different
                    // users.
                    table.PrimaryKey("PK_AdminPanelPritavikUserAdditionalInfo", x => new { x.PritavikUserId, x.Id });
                    // Deletes cascade from AdminPanelPritavikUsers, and the key refers to that
                    // table's Id column.
                    table.ForeignKey(
                        name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                        column: x => x.PritavikUserId,
                        principalTable: "AdminPanelPritavikUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Neither table references the other, so the two drops can run in either order, and
            // all rows in both tables are lost.
            migrationBuilder.DropTable(
                name: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.DropTable(
                name: "AdminPanelPritavikUserAdditionalInfo");
        }
    }
}
