#nullable disable

using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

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
            // Both foreign keys are dropped first so they can be recreated with cascade delete;
            // dropping them before the key change also keeps the PostgreSQL constraint work on
            // these tables in one clear order.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorPritavikUsers_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorPritavikUsers");

            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorSpecialties_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorSpecialties");

            // DoctorId leads the composite key, so a doctor's rows sit together in the key's
            // index. Adding the key fails if any row has a null DoctorId or Id, or repeats a
            // (DoctorId, Id) pair.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorPritavikUsers",
                table: "AdminPanelDoctorPritavikUsers",
                columns: new[] { "DoctorId", "Id" });

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorSpecialties",
                table: "AdminPanelDoctorSpecialties",
                columns: new[] { "DoctorId", "Id" });

            // Cascade means deleting a doctor also deletes that doctor's linked rows here and in
            // the specialties table.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelDoctorPritavikUsers_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorPritavikUsers",
                column: "DoctorId",
                principalTable: "AdminPanelDoctors",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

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
