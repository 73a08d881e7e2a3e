/*
 * Rebuilds the keys of the doctor and Pritavik user contact-info tables around a column rename. Up
 * drops both foreign keys and both composite primary keys, renames the doctor table's Url column
 * to Address, then re-adds the primary keys on the same column pairs and adds the foreign keys
 * last. Down runs the same sequence with the rename reversed. In both directions the Pritavik
 * foreign key points at AdminPanelPritavikUsers.Id, so neither direction changes which column that
 * key refers to.
 */
using EFCore.BulkExtensions;
using gardenor.lims.adminpanel.Domain.Users;
using gardenor.lims.shared.ValueObjects;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddUserRelationshipToAdditionalInfo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The doctor foreign key is removed first and restored only after the primary keys are
            // back, so no constraint on either table is in place while the rename runs.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorAdditionalInfo_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo");

            // The primary keys are dropped after the foreign keys and come back before them, the
            // reverse of the order they were removed in.
            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPritavikUserAdditionalInfo",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelDoctorAdditionalInfo",
                table: "AdminPanelDoctorAdditionalInfo");

            // A rename keeps the stored values and the column type, so each former Url value, up
            // to 512 characters, is now read as Address.
            migrationBuilder.RenameColumn(
                name: "Url",
                table: "AdminPanelDoctorAdditionalInfo",
                newName: "Address");

            // The key is recreated on the same pair as before, so an Id still only has to be
            // unique within one Pritavik user.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPritavikUserAdditionalInfo",
                table: "AdminPanelPritavikUserAdditionalInfo",
                columns: new[] { "PritavikUserId", "Id" });

            // The doctor key is again (DoctorId, Id), so two doctors may each hold a row with the
            // same Id.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorAdditionalInfo",
                table: "AdminPanelDoctorAdditionalInfo",
                columns: new[] { "DoctorId", "Id" });

            // Re-added unchanged, so deleting a doctor still cascades to its contact rows.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelDoctorAdditionalInfo_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorAdditionalInfo",
                column: "DoctorId",
                principalTable: "AdminPanelDoctors",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Points PritavikUserId back at the lab user's Id rather than UserId; existing rows
            // written as user Ids fail this key unless the two values match.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo",
                column: "PritavikUserId",
                principalTable: "AdminPanelPritavikUsers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up step for step, and only the direction of the rename differs.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelDoctorAdditionalInfo_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorAdditionalInfo");

            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelPritavikUserAdditionalInfo",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AdminPanelDoctorAdditionalInfo",
                table: "AdminPanelDoctorAdditionalInfo");

            // Address values move back under the Url name unchanged.
            migrationBuilder.RenameColumn(
                name: "Address",
                table: "AdminPanelDoctorAdditionalInfo",
                newName: "Url");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelPritavikUserAdditionalInfo",
                table: "AdminPanelPritavikUserAdditionalInfo",
                columns: new[] { "PritavikUserId", "Id" });

            migrationBuilder.AddPrimaryKey(
                name: "PK_AdminPanelDoctorAdditionalInfo",
                table: "AdminPanelDoctorAdditionalInfo",
                columns: new[] { "DoctorId", "Id" });

            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelDoctorAdditionalInfo_AdminPanelDoctors_DoctorId",
                table: "AdminPanelDoctorAdditionalInfo",
                column: "DoctorId",
                principalTable: "AdminPanelDoctors",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // As in Up, this key targets Id, so rolling back leaves the Pritavik key where Up put
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo",
                column: "PritavikUserId",
                principalTable: "AdminPanelPritavikUsers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
