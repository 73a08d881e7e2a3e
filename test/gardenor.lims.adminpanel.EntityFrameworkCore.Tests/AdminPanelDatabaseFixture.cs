/*
 * Gives the repository tests one shared database and an ABP application running on it.
 * InitializeAsync drops the database, starts the application with an in-memory configuration that
 * points at ConnectionString, then runs every registered schema migrator. DisposeAsync shuts the
 * application down and leaves the database for the next run to drop. Tests reach services only
 * through WithScopeAsync, which opens a new DI scope for each call, so InsertAsync and ReadAsync
 * each get their own DbContext and a read never sees entities still tracked by an earlier write.
 * DatabaseCollection lets xunit hand this one fixture to every test class in the "Database"
 * collection and run those classes one after another.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;
using Volo.Abp;
using Volo.Abp.Modularity;
using Xunit;

namespace gardenor.lims.adminpanel.EntityFrameworkCore.Tests;

/// <summary>
/// Root module of the test application; it adds nothing itself and pulls in the EF Core module
/// through DependsOn.
/// </summary>
[DependsOn(typeof(adminpanelEntityFrameworkCoreModule))]
public class AdminPanelTestModule : AbpModule
{
}

/// <summary>
/// Starts the EF Core module in an ABP application once per run, on a database of the tests' own
/// (ConnectionStrings__Default overrides it) that is dropped and built afresh.
/// </summary>
public sealed class AdminPanelDatabaseFixture : IAsyncLifetime
{
    /// <summary>
    /// Names the database that DropDatabaseAsync drops, so it has to point at a database kept for
    /// tests only.
    /// </summary>
    public const string DefaultConnectionString =
        "Host=localhost;Port=5432;Database=adminpanel_tests;Username=postgres;Password=postgres";

    /// <summary>
    /// Set only by InitializeAsync; it is null until then, so any helper called earlier throws.
    /// </summary>
    public IAbpApplicationWithInternalServiceProvider Application { get; private set; } = null!;

    public string ConnectionString { get; } =
        Environment.GetEnvironmentVariable("ConnectionStrings__Default") ?? DefaultConnectionString;

    public async Task InitializeAsync()
    {
        // Turns telemetry off through the environment as well as through the configuration built
        // below.
        Environment.SetEnvironmentVariable("Abp__Telemetry__IsEnabled", "false");
        // Discards pooled connections, so later opens don't reuse connections that the forced drop
        // below ends.
        NpgsqlConnection.ClearAllPools();
        // Dropping first means each run starts with no rows left over from earlier runs; the
        // migrators below build the schema again.
        await DropDatabaseAsync();

        // ReplaceConfiguration below puts this in place of the application's IConfiguration, so
        // the Default connection string the context reads comes from here.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["ConnectionStrings:Default"] = ConnectionString,
                ["Abp:Telemetry:IsEnabled"] = "false"
            })
            .Build();
        Application = await AbpApplicationFactory.CreateAsync<AdminPanelTestModule>(options =>
            options.Services.ReplaceConfiguration(configuration));
        // Has to finish before any service is resolved, including the migrators below.
        await Application.InitializeAsync();

        // Runs the migrators one after another in a single scope; if none is registered, the
        // schema is not built.
        await WithScopeAsync(async sp => { foreach (var migrator in sp.GetServices<Data.IadminpanelDbSchemaMigrator>()) await migrator.MigrateAsync(); });
    }

    public async Task DisposeAsync()
    {
        // Shutdown comes before Dispose so the modules get their shutdown calls while their
        // services still exist.
        await Application.ShutdownAsync();
        Application.Dispose();
    }

    /// <summary>Runs the action in a scope of its own, as one request of the program would.</summary>
    public async Task WithScopeAsync(Func<IServiceProvider, Task> action)
    {
        // The scope, and the DbContext in it, is disposed once the action's task completes, so the
        // action must not return or keep a query or entity that needs that context.
        using var scope = Application.ServiceProvider.CreateScope();
        await action(scope.ServiceProvider);
    }

    public Task WithContextAsync(Func<adminpanelDbContext, Task> action) =>
        WithScopeAsync(sp => action(sp.GetRequiredService<adminpanelDbContext>()));

    /// <summary>Saves the rows through the context of a fresh scope.</summary>
    public Task InsertAsync(params object[] entities) => WithContextAsync(async db =>
    {
        // AddRange marks the whole object graph as Added, so the child rows and value objects set
        // on an entity are inserted together with it.
        db.AddRange(entities);
        await db.SaveChangesAsync();
    });

    /// <summary>Reads rows untracked, through the context of a fresh scope.</summary>
    public async Task<List<T>> ReadAsync<T>(Func<IQueryable<T>, IQueryable<T>>? query = null) where T : class
    {
        // Assigned inside the lambda below and valid only after WithContextAsync has completed.
        List<T> rows = null!;
        // A null query falls back to the identity, which returns every row of T. AsNoTracking is
        // applied before the caller's query, and ToListAsync runs while the scope is still open.
        await WithContextAsync(async db =>
            rows = await (query ?? (q => q))(db.Set<T>().AsNoTracking()).ToListAsync());
        return rows;
    }

    private async Task DropDatabaseAsync()
    {
        // Switches to the maintenance database "postgres", because PostgreSQL does not let a
        // session drop the database it is connected to.
        var builder = new NpgsqlConnectionStringBuilder(ConnectionString);
        var database = builder.Database!;
        builder.Database = "postgres";
        await using var connection = new NpgsqlConnection(builder.ConnectionString);
        await connection.OpenAsync();
        // IF EXISTS lets the first run succeed with no database present, WITH (FORCE) ends any
        // other sessions still connected, and the quotes keep the name's case.
        await using var command = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{database}\" WITH (FORCE)", connection);
        await command.ExecuteNonQueryAsync();
    }
}

[CollectionDefinition(Name)]
public class DatabaseCollection : ICollectionFixture<AdminPanelDatabaseFixture>
{
    /// <summary>
    /// Test classes put this name in their Collection attribute to share the fixture.
    /// </summary>
    public const string Name = "Database";
}
