/*
 * Renames eleven columns from "...Required" names to "...Obligatoriness" names across six
 * admin-panel tables, and Down renames each back to its previous name. Up covers four per-entity
 * additional-info tables (one IsRequired column each), six role-specific flags on
 * AdminPanelAdditionalInfoTypes, and one prefixed column on AdminPanelAdditionalInfo. Each step is
 * a RenameColumn, so this migration changes names only: column types and stored values stay as
 * they were. The renames touch distinct columns, so no step depends on another having run first.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace gardenor.lims.adminpanel.Migrations
{
    using gardenor.lims.adminpanel.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;

    [DbContext(typeof(adminpanelDbContext))]
    [Migration("20240312114913_replaceIsRequiredEnumWithObligatoriness")]
    /// <inheritdoc />
    public partial class replaceIsRequiredEnumWithObligatoriness : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The four per-entity tables share the same old and new column names. Each table must
            // be listed separately because RenameColumn works on one table at a time.
            migrationBuilder.RenameColumn(
                name: "IsRequired",
                table: "AdminPanelPatientAdditionalInfo",
                newName: "Obligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsRequired",
                table: "AdminPanelPritavikUserAdditionalInfo",
                newName: "Obligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsRequired",
                table: "AdminPanelDoctorAdditionalInfo",
                newName: "Obligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsRequired",
                table: "AdminPanelBranchAdditionalInfo",
                newName: "Obligatoriness");

            // Each flag on AdminPanelAdditionalInfoTypes keeps its role word and swaps the
            // "Is...Required" wrapper for "...Obligatoriness". For example, IsUserRequired becomes
            // UserObligatoriness.
            migrationBuilder.RenameColumn(
                name: "IsUserRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "UserObligatoriness");

            // The old name must match the existing column name character for character, including
            // "Registeration", or the rename fails when the migration is applied.
            migrationBuilder.RenameColumn(
                name: "IsRegisterationRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "RegisterationObligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsPhlebotomistRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "PhlebotomistObligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsPatientRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "PatientObligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsDoctorRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "DoctorObligatoriness");

            migrationBuilder.RenameColumn(
                name: "IsBranchRequired",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "BranchObligatoriness");

            // This column keeps its "AdditionalInfoType_" prefix and changes only the suffix after
            // the underscore.
            migrationBuilder.RenameColumn(
                name: "AdditionalInfoType_IsRequired",
                table: "AdminPanelAdditionalInfo",
                newName: "AdditionalInfoType_Obligatoriness");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down runs the renames in the same order as Up rather than in reverse. That works
            // because no two renames touch the same column. The table names here must stay in step
            // with Up; a mismatch would leave one column under the new name after a rollback.
            migrationBuilder.RenameColumn(
                name: "Obligatoriness",
                table: "AdminPanelPatientAdditionalInfo",
                newName: "IsRequired");

            migrationBuilder.RenameColumn(
                name: "Obligatoriness",
                table: "AdminPanelPritavikUserAdditionalInfo",
                newName: "IsRequired");

            migrationBuilder.RenameColumn(
                name: "Obligatoriness",
                table: "AdminPanelDoctorAdditionalInfo",
                newName: "IsRequired");

            migrationBuilder.RenameColumn(
                name: "Obligatoriness",
                table: "AdminPanelBranchAdditionalInfo",
                newName: "IsRequired");

            // The six type-table flags return to their "Is...Required" names. For example,
            // UserObligatoriness becomes IsUserRequired again.
            migrationBuilder.RenameColumn(
                name: "UserObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsUserRequired");

            migrationBuilder.RenameColumn(
                name: "RegisterationObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsRegisterationRequired");

            migrationBuilder.RenameColumn(
                name: "PhlebotomistObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsPhlebotomistRequired");

            migrationBuilder.RenameColumn(
                name: "PatientObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsPatientRequired");

            migrationBuilder.RenameColumn(
                name: "DoctorObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsDoctorRequired");

            migrationBuilder.RenameColumn(
                name: "BranchObligatoriness",
                table: "AdminPanelAdditionalInfoTypes",
                newName: "IsBranchRequired");

            // This last step restores the prefixed column. After it runs, every name changed by Up
            // is back to its earlier form.
            migrationBuilder.RenameColumn(
                name: "AdditionalInfoType_Obligatoriness",
                table: "AdminPanelAdditionalInfo",
                newName: "AdditionalInfoType_IsRequired");
        }
    }
}
