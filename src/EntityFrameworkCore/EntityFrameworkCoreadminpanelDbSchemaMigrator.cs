using gardenor.lims.adminpanel.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

/// <summary>
/// Applies pending EF Core migrations for this context.
/// </summary>
public class EntityFrameworkCoreadminpanelDbSchemaMigrator
    : IadminpanelDbSchemaMigrator, ITransientDependency
{
    private readonly IServiceProvider _serviceProvider;

    public EntityFrameworkCoreadminpanelDbSchemaMigrator(
        IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Resolving the context here and not in the constructor picks up the current tenant's
    /// connection string in the current scope. The migrator is transient, so each resolution gets a
    /// fresh instance.
    /// </summary>
    public async Task MigrateAsync()
    {
        /* We intentionally resolving the adminpanelDbContext
         * from IServiceProvider (instead of directly injecting it)
         * to properly get the connection string of the current tenant in the
         * current scope.
         */

        await _serviceProvider
            .GetRequiredService<adminpanelDbContext>()
            .Database
            .MigrateAsync();


    }
}
