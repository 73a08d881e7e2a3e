using gardenor.lims.adminpanel.City;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;
/// <summary>
/// Repository for cities that also writes their country and state names straight to the database.
/// </summary>
public class CityRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider)
    : EfCoreRepository<adminpanelDbContext, CityEntity, Guid>(dbContextProvider), ICityRepository
{
    private async Task<IQueryable<CityEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    /// <summary>
    /// Gives the city's country this name in one UPDATE; a city without a country gets one with
    /// this name. An unknown id changes nothing.
    /// </summary>
    public async Task UpdateCityCountryAsync(Guid id, string name)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id);

        await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.Country!.Name, name));
    }


    /// <summary>
    /// Follows the same steps as UpdateCityCountryAsync, on the city's state.
    /// </summary>
    public async Task UpdateCityStateAsync(Guid id, string name)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id);

        await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.State!.Name, name));
    }
}
