using System;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class FixUpdateTpAbp82 : Migration
    {
        /// <summary>
        /// Sets the primary key and the foreign key to IdentityServerApiResources of the IdentityServerApiResourceSecrets table.
        /// </summary>
        /// <param name="table">The builder of the table being created.</param>
        private static void ApiResourceSecretsConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            // Key order follows the argument order, so the composite key is (ApiResourceId, Type,
            // Value). A resource cannot hold two secrets with the same type and value.
            table.PrimaryKey("PK_IdentityServerApiResourceSecrets", Columns<TColumns>("ApiResourceId", "Type", "Value"));
            // Deleting an API resource also deletes its secrets.
            table.ForeignKey(
                    name: "FK_IdentityServerApiResourceSecrets_IdentityServerApiResources~",
                    column: Columns<TColumns>("ApiResourceId"),
                    principalTable: "IdentityServerApiResources",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Sets the primary key and the foreign key to IdentityServerApiScopes of the IdentityServerApiScopeClaims table.
        /// </summary>
        /// <param name="table">The builder of the table being created.</param>
        private static void ApiScopeClaimsConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            // Each scope can hold a given claim type only once.
            table.PrimaryKey("PK_IdentityServerApiScopeClaims", Columns<TColumns>("ApiScopeId", "Type"));
            // Deleting an API scope also deletes its claims.
            table.ForeignKey(
                    name: "FK_IdentityServerApiScopeClaims_IdentityServerApiScopes_ApiSco~",
                    column: Columns<TColumns>("ApiScopeId"),
                    principalTable: "IdentityServerApiScopes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Sets the primary key and the foreign key to IdentityServerApiScopes of the IdentityServerApiScopeProperties table.
        /// </summary>
        /// <param name="table">The builder of the table being created.</param>
        private static void ApiScopePropertiesConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            table.PrimaryKey("PK_IdentityServerApiScopeProperties", Columns<TColumns>("ApiScopeId", "Key", "Value"));
            // Deleting an API scope also deletes its properties.
            table.ForeignKey(
                    name: "FK_IdentityServerApiScopeProperties_IdentityServerApiScopes_Ap~",
                    column: Columns<TColumns>("ApiScopeId"),
                    principalTable: "IdentityServerApiScopes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Builds a selector of the named columns of a table being created.
        /// </summary>
        /// <param name="columnNames">The names of the column properties.</param>
        /// <returns>A selector of one column, or of several columns combined.</returns>
        private static Expression<Func<TColumns, object>> Columns<TColumns>(params string[] columnNames)
        {
            // Each name must be a property of TColumns, or Expression.Property throws. At least
            // one name is required: with none, "System.Tuple`0" resolves to null and the call
            // fails.
            var x = Expression.Parameter(typeof(TColumns), "x");
            var members = columnNames.Select(name => (Expression)Expression.Property(x, name)).ToArray();
            // A single column is selected directly. Several columns are wrapped in a System.Tuple
            // of matching arity, which EF Core reads as a composite key. For example, three names
            // give Tuple`3 built from those three property types.
            Expression body = members.Length == 1
                ? members[0]
                : Expression.New(
                    Type.GetType("System.Tuple`" + members.Length)!
                        .MakeGenericType(members.Select(m => m.Type).ToArray())
                        .GetConstructors()[0],
                    members);
            // The parameter x must be the same instance used in the member expressions, or the
            // lambda will not compile.
            return Expression.Lambda<Func<TColumns, object>>(body, x);
        }
    }
}
