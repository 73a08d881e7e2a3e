/*
 * Repository for service entities that adds bulk inserts and set-based updates and deletes of
 * child-service rows. These run directly in the database through untracked queries instead of
 * loading entities, so a single statement changes every matching row.
 */
using EFCore.BulkExtensions;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.Service;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class ServiceServiceRepository : EfCoreRepository<adminpanelDbContext, ServiceEntity, Guid>, IServiceServiceRepository
{
    public ServiceServiceRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Sends the whole list through the bulk-insert extension instead of adding each entity to the
    /// change tracker and calling SaveChanges.
    /// </summary>
    public async Task BulkInsertAsync(List<ServiceEntity> entities)
    {
        var dbContext = await GetDbContextAsync();
        await dbContext.BulkInsertAsync(entities);
    }

    public async Task UpdateChildServicesAsync(Guid serviceId, string serviceName)
    {
        var query = await GetEntitiesQueryableAsNoTrackingAsync();

        // Flattens the child services of all services, then keeps only those pointing at the given
        // service id. For example, renaming service X updates every child row that references X,
        // whichever parent it hangs under.
        var childServices = query.SelectMany(x => x.ChildService).Where(x => x.ServiceId == serviceId);

        // Any runs as its own query. When nothing matches, no UPDATE or DELETE is sent.
        if (childServices.Any())
        {
            // Runs as one SQL UPDATE that bypasses the change tracker and SaveChanges. Child
            // services already loaded in this context keep their old name.
            await childServices.ExecuteUpdateAsync(setters => setters
             .SetProperty(x => x.ServiceName, serviceName)
            );
        }
    }

    public async Task DeleteChildServicesAsync(Guid serviceId)
    {
        var query = await GetEntitiesQueryableAsNoTrackingAsync();

        var childServices = query.SelectMany(x => x.ChildService).Where(x => x.ServiceId == serviceId);

        if (childServices.Any())
        {
            // Deletes the matching rows in one statement without loading them, so nothing hooked
            // into SaveChanges runs for them.
            await childServices.ExecuteDeleteAsync();
        }
    }

    /// <summary>
    /// No tracking is needed because results are only used to build set-based statements.
    /// </summary>
    private async Task<IQueryable<ServiceEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }
}
