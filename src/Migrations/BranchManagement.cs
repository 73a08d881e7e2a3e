/*
 * Schema migration that gives each AbpUsers row an optional AbpBranchId with an index; Up applies
 * it and Down reverses it in the opposite order. Both directions drop the foreign key from
 * AbpPermissionGrants.BranchAuthorityId to BranchAuthorities first and add it back last with the
 * same cascade-delete definition.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using gardenor.lims.adminpanel.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.Migrations
{
    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240104095149_BranchManagement")]
    public partial class BranchManagement : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_AbpPermissionGrants_BranchAuthorities_BranchAuthorityId",
                table: "AbpPermissionGrants");

            // Nullable, so rows already in AbpUsers get null instead of needing a default value.
            migrationBuilder.AddColumn<Guid>(
                name: "AbpBranchId",
                table: "AbpUsers",
                type: "uuid",
                nullable: true);

            // No unique flag is set, so many users can share one branch id.
            migrationBuilder.CreateIndex(
                name: "IX_AbpUsers_AbpBranchId",
                table: "AbpUsers",
                column: "AbpBranchId");

            // Restores the constraint dropped at the start; deleting a BranchAuthorities row also
            // deletes its permission grants.
            migrationBuilder.AddForeignKey(
                name: "FK_AbpPermissionGrants_BranchAuthorities_BranchAuthorityId",
                table: "AbpPermissionGrants",
                column: "BranchAuthorityId",
                principalTable: "BranchAuthorities",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_AbpPermissionGrants_BranchAuthorities_BranchAuthorityId",
                table: "AbpPermissionGrants");

            // The index is removed before the column it covers.
            migrationBuilder.DropIndex(
                name: "IX_AbpUsers_AbpBranchId",
                table: "AbpUsers");

            migrationBuilder.DropColumn(
                name: "AbpBranchId",
                table: "AbpUsers");

            migrationBuilder.AddForeignKey(
                name: "FK_AbpPermissionGrants_BranchAuthorities_BranchAuthorityId",
                table: "AbpPermissionGrants",
                column: "BranchAuthorityId",
                principalTable: "BranchAuthorities",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
