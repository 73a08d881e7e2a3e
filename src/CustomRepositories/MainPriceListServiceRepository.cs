/*
 * Adds set-based operations on price-list service entries to the standard repository built on the
 * ABP Entity Framework Core base. Deletes and renames are sent as single database statements over
 * a no-tracking query, so they never load entities or touch the context's change tracker. The bulk
 * methods pass whole lists to the EFCore.BulkExtensions methods on the same DbContext. No method
 * depends on another being called first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.Args.MainPriceListService;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.MainPriceListService;
using EFCore.BulkExtensions;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class MainPriceListServiceRepository : EfCoreRepository<adminpanelDbContext, MainPriceListServiceEntity, Guid>,
    IMainPriceListServiceRepository
{
    public MainPriceListServiceRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(
        dbContextProvider)
    {
    }


    /// <summary>
    /// Shared starting query for the delete and rename methods. ExecuteDelete and ExecuteUpdate run
    /// straight in the database, so tracking would add nothing.
    /// </summary>
    private async Task<IQueryable<MainPriceListServiceEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    public async Task DeleteMainPriceListsServiceAsync(Guid serviceId)
    {
        var queryable = (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(x =>x.Service.Id == serviceId);
        // Removes every row whose Service.Id equals serviceId in one statement. If nothing
        // matches, no rows are deleted and no error is raised.
        await queryable.ExecuteDeleteAsync();
    }

    public async Task UpdateMainPriceListsServiceAsync(UpdateServiceValueObjectArgs args)
    {
        var queryable =
            (await GetEntitiesQueryableAsNoTrackingAsync()).Where(x => x.Service.Name == args.ServiceName);
        
        // Matches by the current name rather than by an id. Every row whose Service.Name equals
        // ServiceName gets NewServiceName, so three rows named "A" all become the new name.
        await queryable.ExecuteUpdateAsync(entity =>
            entity.SetProperty(t => t.Service.Name, args.NewServiceName));
    }

    public async Task BulkInsertOrUpdateAsync(List<MainPriceListServiceEntity> entities)
    {
        // The bulk methods take the DbContext rather than the DbSet because the BulkExtensions
        // calls are made on the context.
        var dbContext = await GetDbContextAsync();
        await dbContext.BulkInsertOrUpdateAsync(entities);
    }

    public async Task BulkInsertAsync(List<MainPriceListServiceEntity> entities)
    {
        var dbContext = await GetDbContextAsync();
        await dbContext.BulkInsertAsync(entities);
    }

    public async Task BulkUpdateAsync(List<MainPriceListServiceEntity> entities)
    {
        var dbContext = await GetDbContextAsync();
        await dbContext.BulkUpdateAsync(entities);
    }

    public async Task BulkDeleteAsync(List<MainPriceListServiceEntity> entities)
    {
        var dbContext = await GetDbContextAsync();
        await dbContext.BulkDeleteAsync(entities);
    }
}
