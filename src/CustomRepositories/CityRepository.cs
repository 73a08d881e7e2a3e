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
/// Repository for cities that also writes country and state entries straight to the database.
/// </summary>
public class CityRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider)
    : EfCoreRepository<adminpanelDbContext, CityEntity, Guid>(dbContextProvider), ICityRepository
{
    private async Task<IQueryable<CityEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    /// <summary>
    /// Finds the country entry whose Name equals name; when there is none, a new entry is appended.
    /// </summary>
    public async Task UpdateCityCountryAsync(Guid id, string name)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id);

        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id)
            .SelectMany(x => (IEnumerable<CityCountryValueObject>)x.CityCountry!)
            .Where(x => x.Name == name)
            .WhereIf(string.IsNullOrEmpty((string)name), x => string.IsNullOrEmpty((string)x.Name));

        // Count and write are separate statements, so a parallel call can append the same name
        // twice.
        var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.CityCountry!,
                (adffdd) => adffdd.CityCountry!
                    .Append(new CityCountryValueObject { Name = name })))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x =>
                x.SetProperty(p => p.Name, name));

    }


    /// <summary>
    /// Follows the same match-or-append steps as UpdateCityCountryAsync, on the CityState entries.
    /// </summary>
    public async Task UpdateCityStateAsync(Guid id, string name)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id);

        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id)
            .SelectMany(x => (IEnumerable<CityStateValueObject>)x.CityState!)
            .Where(x => x.Name == name)
            .WhereIf(string.IsNullOrEmpty(name), x => string.IsNullOrEmpty(x.Name));

        var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.CityState!,
                (adffdd) => adffdd.CityState!
                    .Append(new CityStateValueObject { Name = name })))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x =>
                x.SetProperty(p => p.Name, name));

    }
}
