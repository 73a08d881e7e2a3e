using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class AddRelationshipBetweenAdminPanelPritavikUsersAndAdminPanelUsers : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key must be dropped before it is recreated under the same name against a
            // different principal column below.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo");

            // Existing rows take their own Id as UserId, the value their contact rows hold in
            // PritavikUserId; the key to AbpUsers then needs an identity user of that Id for each.
            migrationBuilder.AddColumn<Guid>(
                name: "UserId",
                table: "AdminPanelPritavikUsers",
                type: "uuid",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            migrationBuilder.Sql("UPDATE \"AdminPanelPritavikUsers\" SET \"UserId\" = \"Id\";");

            // Indexes the column that both the AbpUsers key and the contact-info key point at; it
            // is unique, as PostgreSQL requires of a column a foreign key refers to.
            migrationBuilder.CreateIndex(
                name: "IX_AdminPanelPritavikUsers_UserId",
                table: "AdminPanelPritavikUsers",
                column: "UserId",
                unique: true);

            // From here PritavikUserId in the contact table holds the identity user Id, not the
            // lab user's own Id.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo",
                column: "PritavikUserId",
                principalTable: "AdminPanelPritavikUsers",
                principalColumn: "UserId",
                onDelete: ReferentialAction.Cascade);

            // Deleting an identity account cascades to its lab user and, through the key above, to
            // that user's contact rows.
            migrationBuilder.AddForeignKey(
                name: "FK_AdminPanelPritavikUsers_AbpUsers_UserId",
                table: "AdminPanelPritavikUsers",
                column: "UserId",
                principalTable: "AbpUsers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both keys referencing UserId must go before the index and column can be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelPritavikUserAdditionalInfo_AdminPanelPritavikUsers_PritavikUs~",
                table: "AdminPanelPritavikUserAdditionalInfo");

            migrationBuilder.DropForeignKey(
                name: "FK_AdminPanelPritavikUsers_AbpUsers_UserId",
                table: "AdminPanelPritavikUsers");

            migrationBuilder.DropIndex(
                name: "IX_AdminPanelPritavikUsers_UserId",
                table: "AdminPanelPritavikUsers");

            migrationBuilder.DropColumn(
                name: "UserId",
                table: "AdminPanelPritavikUsers");

            // Restores the original target; stored PritavikUserId values still hold user Ids, so
            // the key fails if they do not match existing lab user Ids.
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
