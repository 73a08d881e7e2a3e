/*
 * Changes the country, state or city of one region directly in the database, then returns a query
 * over every region. Each update method builds an untracked query filtered to the given id and
 * joins the region set against it. It then runs a bulk ExecuteUpdateAsync on the joined rows and
 * returns a fresh untracked query. The three methods differ only in the nested property they set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.Region;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class RegionRepository : EfCoreRepository<adminpanelDbContext, RegionEntity, Guid>, IRegionRepository
{
    public RegionRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Untracked queries keep reads out of the change tracker. ExecuteUpdateAsync bypasses the
    /// tracker, so tracked copies would go stale after an update.
    /// </summary>
    private async Task<IQueryable<RegionEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    /// <summary>
    /// If no region has this id, the join yields no rows and the update changes nothing without
    /// raising an error. The caller still gets the full query.
    /// </summary>
    public async Task<IQueryable<RegionEntity>> UpdateRegionCountryAsync(Guid id, string name)
    {
        IQueryable<RegionEntity> entitiesQueryable = await GetEntitiesQueryableAsNoTrackingAsync();

        IQueryable<RegionCountryValueObject> filteredEntitiesInfoQueryable =
            from entity in entitiesQueryable
            where entity.Id == id
            select new RegionCountryValueObject
            {
                Id = entity.Id,
                ExtraProperties = entity.ExtraProperties,
                Country = name
            };

        // Joining on Id limits the full set to the matching region, so the update below reaches
        // only that row.
        IQueryable<RegionEntity> filteredQueryable =
            from entity in await GetEntitiesQueryableAsNoTrackingAsync()
            join dto in filteredEntitiesInfoQueryable on entity.Id equals dto.Id
            select entity;

        // Runs at once as one set-based UPDATE without loading entities or calling SaveChanges.
        // Pending tracked changes in the context are not part of it.
        await filteredQueryable.ExecuteUpdateAsync(
            r => r.SetProperty(p => p.Country.Country, name)
        );
        // The returned query is deferred and unfiltered. Enumerating it reads every region,
        // including the one just changed.
        return await GetEntitiesQueryableAsNoTrackingAsync();
    }

    /// <summary>
    /// Follows the same steps as the country update but writes the nested State member.
    /// </summary>
    public async Task<IQueryable<RegionEntity>> UpdateRegionStateAsync(Guid id, string name)
    {
        IQueryable<RegionEntity> entitiesQueryable = await GetEntitiesQueryableAsNoTrackingAsync();

        IQueryable<RegionStateValueObject> filteredEntitiesInfoQueryable =
            from entity in entitiesQueryable
            where entity.Id == id
            select new RegionStateValueObject()
            {
                Id = entity.Id,
                ExtraProperties = entity.ExtraProperties,
                State = name
            };

        IQueryable<RegionEntity> filteredQueryable =
            from entity in await GetEntitiesQueryableAsNoTrackingAsync()
            join dto in filteredEntitiesInfoQueryable on entity.Id equals dto.Id
            select entity;

        await filteredQueryable.ExecuteUpdateAsync(
            r => r.SetProperty(p => p.State.State, name)
        );
        return await GetEntitiesQueryableAsNoTrackingAsync();
    }

    /// <summary>
    /// Follows the same steps again but writes the nested City member.
    /// </summary>
    public async Task<IQueryable<RegionEntity>> UpdateRegionCityAsync(Guid id, string name)
    {
        IQueryable<RegionEntity> entitiesQueryable = await GetEntitiesQueryableAsNoTrackingAsync();

        IQueryable<RegionCityValueObject> filteredEntitiesInfoQueryable =
            from entity in entitiesQueryable
            where entity.Id == id
            select new RegionCityValueObject()
            {
                Id = entity.Id,
                ExtraProperties = entity.ExtraProperties,
                City = name
            };

        IQueryable<RegionEntity> filteredQueryable =
            from entity in await GetEntitiesQueryableAsNoTrackingAsync()
            join dto in filteredEntitiesInfoQueryable on entity.Id equals dto.Id
            select entity;

        await filteredQueryable.ExecuteUpdateAsync(
            r => r.SetProperty(p => p.City.City, name)
        );
        return await GetEntitiesQueryableAsNoTrackingAsync();
    }
}
