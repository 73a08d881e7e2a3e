using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.Branch;
using gardenor.lims.adminpanel.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;


namespace gardenor.lims.adminpanel.CustomRepositories;

/// <summary>
/// Repository for branches that also reads their HIS locations and testing units and writes their
/// additional info and region entries straight to the database.
/// </summary>
public class BranchRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider)
    : EfCoreRepository<adminpanelDbContext, BranchEntity, Guid>(dbContextProvider), IBranchRepository
{


    /// <summary>
    /// Reads go through AsNoTracking, so the change tracker never holds these rows and later
    /// SaveChanges calls never see them.
    /// </summary>
    private async Task<IQueryable<BranchEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    public async Task<IQueryable<BranchEntity>> CreateFilteredQueryAsync(BranchCreateFilteredQueryArgs args)
    {

        return null;
    }
    
    /// <summary>
    /// Only the given branch's locations are returned; an unknown branchId gives an empty query. A
    /// null or whitespace name applies no filter.
    /// </summary>
    public async Task<IQueryable<BranchHISLocationsEntity>> CreateHISLocationsFilteredQueryAsync(Guid branchId,
        string? name = null)
    {
        var filteredQuery = (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(x => x.Id == branchId)
            .SelectMany(x => x.HISLocations)
            .WhereIf(!string.IsNullOrWhiteSpace(name),
                x => x.HISLocationName.Trim().ToLower().Contains(name!.Trim().ToLower()));

        return filteredQuery;
    }

    public async Task<IQueryable<BranchTestingUnitEntity>> CreateTestingUnitsFilteredQueryAsync(Guid branchId,
        string? name = null)
    {
        var filteredQuery = (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(x => x.Id == branchId)
            .SelectMany(x => x.TestingUnits)
            .WhereIf(!string.IsNullOrWhiteSpace(name),
                x => x.Name.Trim().ToLower().Contains(name!.Trim().ToLower()));

        return filteredQuery;
    }

    /// <summary>
    /// Sets the value of the entry with args.Key, or appends a new entry when no entry has that
    /// key.
    /// </summary>
    public async Task UpdateBranchAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id);
        // When args.Key is empty, the WhereIf also requires the stored key to be empty.
        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id)
            .SelectMany(x => (IEnumerable<BranchAdditionalInfoValueObject>)x.AdditionalInfo)
            .Where(x => x.Key == args.Key)
            .WhereIf(string.IsNullOrEmpty(args.Key), x => string.IsNullOrEmpty((string)x.Key));

        // Count and update run as separate statements, so another write can land between them.
        var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.AdditionalInfo!,
                (adffdd) => adffdd.AdditionalInfo!
                    .Append(new BranchAdditionalInfoValueObject { Key = args.Key, Value = args.Value })))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x =>
                x.SetProperty(p => p.Value, args.Value));
    }

    /// <summary>
    /// A null args.Id becomes Guid.Empty through GetValueOrDefault.
    /// </summary>
    public async Task UpdateBranchRegionAsync(UpdateBranchRegionArgs args)
    {
        var query = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == args.Id.GetValueOrDefault());

        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == args.Id.GetValueOrDefault())
            .SelectMany(x => (IEnumerable<BranchRegionValueObject>)x.Region)
            .Where(x => x.Name == args.State && x.CityName == args.City)
            .WhereIf(string.IsNullOrEmpty(args.State) || string.IsNullOrEmpty(args.City),
                x => string.IsNullOrEmpty(x.Name) || string.IsNullOrEmpty(x.CityName));

            // With no match a new state/city entry is appended; otherwise every matching entry
            // gets the values.
            var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await query.ExecuteUpdateAsync(x => x.SetProperty(p => p.Region!,
                (adffdd) => adffdd.Region!
                    .Append(new BranchRegionValueObject { Name = args.State, CityName = args.City })))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x => 
                x.SetProperty(p => p.Name, args.State)
                .SetProperty(p => p.CityName, args.City));

    }
}
