/*
 * Checks the database schema and the migrations against the EF Core model. The first test reads
 * the PostgreSQL catalog of the fixture's database with RowsAsync. It compares columns, defaults,
 * primary keys, unique indexes, foreign keys and the CodeSequence settings with the relational
 * model, each reduced to sorted strings so a mismatch shows as a text difference. The revert and
 * notification tests each build their own database, named after the fixture's with a suffix, so
 * they can drop and migrate it freely. The last test runs the design-time factory from the src
 * folder and compares its connection string with the DbMigrator settings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Npgsql;
using Volo.Abp.Identity;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

[Collection(DatabaseCollection.Name)]
public class MigrationTests(AdminPanelDatabaseFixture fixture)
{
    [Fact]
    public async Task The_schema_migrator_builds_the_schema_the_model_maps()
    {
        // The fixture's database was built by the schema migrator the DbMigrator runs.
        IRelationalModel model = null!;
        // WithContextAsync takes a Task-returning callback, so the model is captured by an
        // assignment inside Task.FromResult.
        await fixture.WithContextAsync(db => Task.FromResult(model = db.Model.GetRelationalModel()));
        var tables = model.Tables.ToDictionary(t => t.Name);

        // One row per live user column of the ordinary tables in the public schema: table, column,
        // formatted type, NOT NULL flag and has-default flag. attnum > 0 leaves out system
        // columns.
        var columns = await RowsAsync(fixture.ConnectionString, """
            SELECT c.relname, a.attname, format_type(a.atttypid, a.atttypmod), a.attnotnull, a.atthasdef
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
            WHERE c.relnamespace = 'public'::regnamespace AND c.relkind = 'r' AND a.attnum > 0 AND NOT a.attisdropped
            """);
        // Unique indexes only. Each row holds the table, a primary key flag, the index name, the
        // key column names in key order, and the predicate text, or "" when there is none.
        var indexes = await RowsAsync(fixture.ConnectionString, """
            SELECT c.relname, i.indisprimary, ic.relname,
                   array(SELECT a.attname FROM unnest(i.indkey) WITH ORDINALITY k(n, o)
                         JOIN pg_attribute a ON a.attrelid = i.indrelid AND a.attnum = k.n ORDER BY k.o),
                   coalesce(pg_get_expr(i.indpred, i.indrelid), '')
            FROM pg_index i JOIN pg_class c ON c.oid = i.indrelid JOIN pg_class ic ON ic.oid = i.indexrelid
            WHERE c.relnamespace = 'public'::regnamespace AND i.indisunique
            """);
        // One row per foreign key: child table, parent table, delete action code, and the key
        // columns in order.
        var foreignKeys = await RowsAsync(fixture.ConnectionString, """
            SELECT c.relname, p.relname, f.confdeltype::text,
                   array(SELECT a.attname FROM unnest(f.conkey) WITH ORDINALITY k(n, o)
                         JOIN pg_attribute a ON a.attrelid = f.conrelid AND a.attnum = k.n ORDER BY k.o)
            FROM pg_constraint f JOIN pg_class c ON c.oid = f.conrelid JOIN pg_class p ON p.oid = f.confrelid
            WHERE f.contype = 'f' AND c.relnamespace = 'public'::regnamespace
            """);

        // Column prints "table.column type null" or "not null". The catalog side passes the
        // inverse of attnotnull as nullable.
        string Column(string table, string name, string type, bool nullable) => $"{table}.{name} {type} {(nullable ? "null" : "not null")}";
        string Keys(string table, string name, IEnumerable<string> names) => $"{table} {name} ({string.Join(", ", names)})";
        // Keeps the catalog columns that the model maps; tables the model does not know are
        // dropped. The third assertion below flags unmapped columns of mapped tables only when
        // they are NOT NULL with no default, because an insert from the model would leave them
        // empty.
        var mapped = columns.Where(r => tables.TryGetValue((string)r[0], out var t) && t.FindColumn((string)r[1]) != null).ToList();

        // Every table and column, with its store type and nullability.
        Assert.Equal(
            tables.Values.SelectMany(t => t.Columns, (t, c) => Column(t.Name, c.Name, c.StoreType, c.IsNullable)).Order(),
            mapped.Select(r => Column((string)r[0], (string)r[1], (string)r[2], !(bool)r[3])).Order());
        // Columns with a default in the model (codes from CodeSequence, IsDeleted, ...) have one.
        Assert.Empty(tables.Values.SelectMany(t => t.Columns)
            .Where(c => c.DefaultValueSql != null || c.DefaultValue != null)
            .Select(c => $"{c.Table.Name}.{c.Name}")
            .Except(mapped.Where(r => (bool)r[4]).Select(r => $"{r[0]}.{r[1]}")));
        // No column the model does not map makes an insert through the model fail.
        Assert.Empty(columns.Where(r => tables.ContainsKey((string)r[0]) && !mapped.Contains(r) && (bool)r[3] && !(bool)r[4])
            .Select(r => $"{r[0]}.{r[1]}"));

        // The primary keys, and the unique indexes with their filters.
        var ownIndexes = indexes.Where(r => tables.ContainsKey((string)r[0])).ToList();
        // Primary keys are compared by table, name and ordered columns. In PostgreSQL the primary
        // key's index carries the constraint's name, so the index name from the catalog matches
        // the model's key name.
        Assert.Equal(
            tables.Values.Select(t => Keys(t.Name, t.PrimaryKey!.Name, t.PrimaryKey.Columns.Select(c => c.Name))).Order(),
            ownIndexes.Where(r => (bool)r[1]).Select(r => Keys((string)r[0], (string)r[2], (string[])r[3])).Order());
        // Unique indexes are compared by table, filter and columns, not by name. The model's
        // filter is wrapped in parentheses and compared as text with pg_get_expr's output. An
        // unfiltered index gives "" on both sides.
        Assert.Equal(
            tables.Values.SelectMany(t => t.Indexes.Where(i => i.IsUnique),
                (t, i) => Keys(t.Name, i.Filter == null ? "" : $"({i.Filter})", i.Columns.Select(c => c.Name))).Order(),
            ownIndexes.Where(r => !(bool)r[1]).Select(r => Keys((string)r[0], (string)r[4], (string[])r[3])).Order());

        // The foreign keys, so that rows the model relates can be stored and deleted.
        var actions = new Dictionary<string, ReferentialAction>
        {
            ["a"] = ReferentialAction.NoAction, ["r"] = ReferentialAction.Restrict, ["c"] = ReferentialAction.Cascade,
            ["n"] = ReferentialAction.SetNull, ["d"] = ReferentialAction.SetDefault
        };
        // actions maps the confdeltype codes of pg_constraint to EF's ReferentialAction, so both
        // sides print the same delete action. Foreign keys of tables outside the model are
        // skipped.
        Assert.Equal(
            tables.Values.SelectMany(t => t.ForeignKeyConstraints,
                (t, f) => Keys(t.Name, $"{f.PrincipalTable.Name} {f.OnDeleteAction}", f.Columns.Select(c => c.Name))).Order(),
            foreignKeys.Where(r => tables.ContainsKey((string)r[0]))
                .Select(r => Keys((string)r[0], $"{r[1]} {actions[(string)r[2]]}", (string[])r[3])).Order());

        // Assert.Single fails unless exactly one CodeSequence exists in public. It must start at
        // 1000 and step by 1, and both values come back as long.
        var sequence = Assert.Single(await RowsAsync(fixture.ConnectionString,
            "SELECT start_value, increment_by FROM pg_sequences WHERE schemaname = 'public' AND sequencename = 'CodeSequence'"));
        Assert.Equal(new object[] { 1000L, 1L }, sequence);
    }

    [Fact]
    public async Task The_migrations_revert_to_an_empty_database()
    {
        // A separate database, so dropping and reverting it cannot disturb the fixture's shared
        // one.
        var connectionString = new NpgsqlConnectionStringBuilder(fixture.ConnectionString)
        {
            Database = new NpgsqlConnectionStringBuilder(fixture.ConnectionString).Database + "_revert"
        }.ConnectionString;
        await using var db = new adminpanelDbContext(
            new DbContextOptionsBuilder<adminpanelDbContext>().UseNpgsql(connectionString).Options);
        // Any database of that name is dropped first, so MigrateAsync applies every migration from
        // nothing.
        await db.Database.EnsureDeletedAsync();
        await db.Database.MigrateAsync();

        // The target "0" makes the migrator revert every applied migration.
        await db.GetService<IMigrator>().MigrateAsync("0");

        Assert.Empty(await db.Database.GetAppliedMigrationsAsync());
        // string_agg returns one row listing every remaining table and sequence. Only the
        // migrations history table may be left, and no sequence.
        Assert.Equal(new object[] { "__EFMigrationsHistory" }, Assert.Single(await RowsAsync(connectionString,
            "SELECT string_agg(relname, ', ') FROM pg_class WHERE relnamespace = 'public'::regnamespace AND relkind IN ('r', 'S')")));
    }

    [Fact]
    public async Task Renaming_the_notification_flag_inverts_the_stored_values_both_ways()
    {
        // Again a database of its own, since this test moves the schema back and forth between
        // migrations.
        var connectionString = new NpgsqlConnectionStringBuilder(fixture.ConnectionString)
        {
            Database = new NpgsqlConnectionStringBuilder(fixture.ConnectionString).Database + "_notification"
        }.ConnectionString;
        await using var db = new adminpanelDbContext(
            new DbContextOptionsBuilder<adminpanelDbContext>().UseNpgsql(connectionString).Options);
        await db.Database.EnsureDeletedAsync();
        var migrator = db.GetService<IMigrator>();
        // Stops at the earlier migration, where coverage plans still have a NotificationActive
        // column.
        await migrator.MigrateAsync("20240602104034_insuranceProviderPropertiesRename");
        // RowsAsync runs the INSERT and returns no rows. Rows a, b and c get true, false and NULL,
        // and every other required column gets a filler value.
        await RowsAsync(connectionString, """
            INSERT INTO "AdminPanelCoveragePlans" ("Id", "Name", "NotificationActive", "Currency_CurrencyId",
                "InsuranceProvider_InsuranceProviderId", "MaximumInsuranceLimitPerRequest", "MaximumRequestLimitPerPatient",
                "CoveragePercentage", "DefaultDiscountPercentage", "CreationTime",
                "ParentPriceListPathIds_Path", "ParentPriceListNamePaths_Path", "ParentPriceListCodePaths_Path",
                "CompPriceListPathIds_Path", "CompPriceListNamePaths_Path", "CompPriceListCodePaths_Path",
                "LastCompPriceListPathIds_Path", "LastCompPriceListNamePaths_Path", "LastCompPriceListCodePaths_Path")
            SELECT gen_random_uuid(), n, f, gen_random_uuid(), gen_random_uuid(), 0, 0, 0, 0, now(),
                '{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}', '{}'
            FROM (VALUES ('a', true), ('b', false), ('c', NULL)) v(n, f)
            """);

        // Moving to the later migration must turn NotificationActive into NotificationSkipped with
        // inverted values: a goes true to false, b goes false to true, and NULL stays NULL.
        await migrator.MigrateAsync("20240611095615_CoveragePlanEntityUpdate");
        Assert.Equal([["a", false], ["b", true], ["c", DBNull.Value]], await RowsAsync(connectionString,
            "SELECT \"Name\", \"NotificationSkipped\" FROM \"AdminPanelCoveragePlans\" ORDER BY 1"));

        // Migrating back down must invert the values again, restoring the ones inserted.
        await migrator.MigrateAsync("20240602104034_insuranceProviderPropertiesRename");
        Assert.Equal([["a", true], ["b", false], ["c", DBNull.Value]], await RowsAsync(connectionString,
            "SELECT \"Name\", \"NotificationActive\" FROM \"AdminPanelCoveragePlans\" ORDER BY 1"));
    }

    [Fact]
    public void The_design_time_factory_builds_the_context_from_the_DbMigrator_settings()
    {
        // Walks up from the test output folder to the first directory holding src with the
        // EntityFrameworkCore project file, which is taken as the root. If no ancestor has it,
        // Parent gives null and the next check throws.
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(root.FullName, "src", "gardenor.lims.adminpanel.EntityFrameworkCore.csproj")))
        {
            root = root.Parent!;
        }
        var src = Path.Combine(root.FullName, "src");
        var current = Directory.GetCurrentDirectory();
        adminpanelDbContext db;
        try
        {
            // The factory runs with src as the current directory. The finally block restores the
            // previous one even if CreateDbContext throws, so later code sees the usual working
            // directory.
            Directory.SetCurrentDirectory(src);
            db = new adminpanelDbContextFactory().CreateDbContext([]);
        }
        finally
        {
            Directory.SetCurrentDirectory(current);
        }

        using (db)
        {
            // The expected connection string is read straight from the DbMigrator's
            // appsettings.json under the root.
            var settings = new ConfigurationBuilder()
                .AddJsonFile(Path.Combine(root.FullName, "gardenor.lims.adminpanel.DbMigrator", "appsettings.json"))
                .Build();
            Assert.Equal(settings.GetConnectionString("Default"), db.Database.GetConnectionString());
            // The Signature property on IdentityUser shows that the factory's context also carries
            // the user extension configuration.
            Assert.NotNull(db.Model.FindEntityType(typeof(IdentityUser))!.FindProperty("Signature"));
        }
    }

    /// <summary>
    /// Opens a new connection for each call and reads every row into an object array with
    /// GetValues, so a null column comes back as DBNull.Value. Rows are returned in reader order,
    /// and a statement with no result set gives an empty list. Callers cast array columns to
    /// string[].
    /// </summary>
    private static async Task<List<object[]>> RowsAsync(string connectionString, string sql)
    {
        await using var connection = new NpgsqlConnection(connectionString);
        await connection.OpenAsync();
        await using var reader = await new NpgsqlCommand(sql, connection).ExecuteReaderAsync();
        var rows = new List<object[]>();
        while (await reader.ReadAsync())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        return rows;
    }
}
