/*
 * Creates the schema for insurance providers in Up and removes it in Down. Up adds the provider,
 * provider category and payment type tables, then a per-provider additional info table, and
 * finally a column on the existing additional info types table. The additional info table must
 * come after the provider table, because its foreign key needs that table to exist. Down drops
 * that child table before its parent so the constraint never blocks a drop. Provider rows keep a
 * category id and name as plain nullable columns with no foreign key, so categories and providers
 * can be removed independently of each other.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
[DbContext(typeof(adminpanelDbContext))]
[Migration("20240528120000_InsuranceProviderAndCategoryEntities")]
public partial class InsuranceProviderAndCategoryEntities : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Soft deletion is recorded in IsDeleted, DeleterId and DeletionTime instead of removing
        // rows. IsDeleted defaults to false, so an insert that omits it produces a live row. The
        // four limit values and their four IsEnabled flags are all non-null with no default, so
        // every insert must supply each of them.
        migrationBuilder.CreateTable(
            name: "AdminPanelInsuranceProvider",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                TenantId = table.Column<Guid>(type: "uuid", nullable: true),
                Name = table.Column<string>(type: "text", nullable: false),
                ProviderCategory_ProviderCategoryId = table.Column<Guid>(type: "uuid", nullable: true),
                ProviderCategory_ProviderCategoryName = table.Column<string>(type: "text", nullable: true),
                Password = table.Column<string>(type: "text", nullable: false),
                PaymentType = table.Column<int>(type: "integer", nullable: true),
                MaxTestPerClient = table.Column<int>(type: "integer", nullable: false),
                MaxAmountPerClient = table.Column<int>(type: "integer", nullable: false),
                MaxTestPerPatient = table.Column<int>(type: "integer", nullable: false),
                MaxAmountPerUser = table.Column<int>(type: "integer", nullable: false),
                IsEnabledMaxTestPerClient = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxAmountPerClient = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxTest = table.Column<bool>(type: "boolean", nullable: false),
                IsEnabledMaxAmountPerUser = table.Column<bool>(type: "boolean", nullable: false),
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
                // Id has no value generation annotation, so the application must supply each Guid
                // itself.
                table.PrimaryKey("PK_AdminPanelInsuranceProvider", x => x.Id);
            });

        // No foreign key points at this table; providers copy a category's Id and Name into their
        // own columns, so renaming or deleting a category leaves those copies unchanged.
        migrationBuilder.CreateTable(
            name: "AdminPanelProviderCategory",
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
                table.PrimaryKey("PK_AdminPanelProviderCategory", x => x.Id);
            });

        // Id is an identity column generated by default: PostgreSQL assigns the next number when
        // an insert omits Id but still accepts an explicit value. Explicit values do not advance
        // the sequence, so a later generated id can clash with a row inserted by hand.
        migrationBuilder.CreateTable(
            name: "AdminPanelPaymentTypeEnum",
            columns: table => new
            {
                Id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                Name = table.Column<string>(type: "text", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_AdminPanelPaymentTypeEnum", x => x.Id);
            });

        // A provider's additional info is owned by the provider and deleted with it.
        migrationBuilder.CreateTable(
            name: "AdminPanelInsuranceProviderAdditionalInfo",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "uuid", nullable: false),
                InsuranceProviderId = table.Column<Guid>(type: "uuid", nullable: false),
                InsuranceProviderCode = table.Column<string>(type: "text", nullable: false),
                AdditionalInfoTypeId = table.Column<Guid>(type: "uuid", nullable: false),
                AdditionalInfoTypeName = table.Column<string>(type: "text", nullable: false),
                AdditionalInfoValue = table.Column<string>(type: "text", nullable: false),
                Obligatoriness = table.Column<byte>(type: "smallint", nullable: false)
            },
            constraints: table =>
            {
                // The key leads with InsuranceProviderId, so an Id only has to be unique within
                // one provider. The key's index also serves lookups and cascades by provider, so
                // no separate index on the foreign key column is created here.
                table.PrimaryKey("PK_AdminPanelInsuranceProviderAdditionalInfo", x => new { x.InsuranceProviderId, x.Id });
                // The name ends in a tilde because it was shortened to fit PostgreSQL's 63-byte
                // identifier limit; any later migration that drops or renames this constraint must
                // use it exactly as written.
                table.ForeignKey(
                    name: "FK_AdminPanelInsuranceProviderAdditionalInfo_AdminPanelInsuran~",
                    column: x => x.InsuranceProviderId,
                    principalTable: "AdminPanelInsuranceProvider",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Existing additional info types start as not asked of insurance providers.
        migrationBuilder.AddColumn<byte>(
            name: "InsuranceProviderObligatoriness",
            table: "AdminPanelAdditionalInfoTypes",
            type: "smallint",
            nullable: false,
            defaultValue: (byte)0);
    }

    /// <summary>
    /// Reverses Up; all rows in the four tables and every value in the added column are lost.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropped first because it holds the foreign key to AdminPanelInsuranceProvider; dropping
        // the provider table before it would fail on that constraint.
        migrationBuilder.DropTable(
            "AdminPanelInsuranceProviderAdditionalInfo");

        // The payment type and category tables have no foreign keys to or from other tables, so
        // their place in this order does not matter.
        migrationBuilder.DropTable(
            "AdminPanelPaymentTypeEnum");

        migrationBuilder.DropTable(
            "AdminPanelProviderCategory");

        // Can only be dropped once its dependent additional info table is gone.
        migrationBuilder.DropTable(
            "AdminPanelInsuranceProvider");

        // The added values are discarded, and reapplying Up resets every existing row's value to
        // 0.
        migrationBuilder.DropColumn(
            "InsuranceProviderObligatoriness",
            "AdminPanelAdditionalInfoTypes");
    }
}
