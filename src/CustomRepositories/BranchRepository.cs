/*
 * Reads branches and the HIS locations and testing units they own, and upserts a branch's
 * additional-info and region entries. The query methods start from an untracked branch query and
 * return it unexecuted, so callers can add paging or sorting before it runs. The upserts first
 * count the matching owned rows. With none, they go through AppendAsync, which loads the tracked
 * branch, lets a callback add the entry, and saves. Otherwise ExecuteUpdateAsync sets the values
 * in the database without loading the branch.
 */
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

public class BranchRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider)
    : EfCoreRepository<adminpanelDbContext, BranchEntity, Guid>(dbContextProvider), IBranchRepository
{


    /// <summary>
    /// Results from this query are not tracked, so changing them and saving persists nothing; that
    /// is why AppendAsync uses the tracked DbSet instead.
    /// </summary>
    private async Task<IQueryable<BranchEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    /// <summary>
    /// Each filter applies only when its argument is set. Names match case-insensitively after
    /// trimming, as a part of the branch name; codes match whole.
    /// </summary>
    public async Task<IQueryable<BranchEntity>> CreateFilteredQueryAsync(BranchCreateFilteredQueryArgs args)
    {
        var filteredQuery = (await GetEntitiesQueryableAsNoTrackingAsync())
            .WhereIf(args.Ids != null && args.Ids.Count > 0, x => args.Ids!.Contains(x.Id))
            .WhereIf(!string.IsNullOrWhiteSpace(args.Name),
                x => x.Name.Trim().ToLower().Contains(args.Name!.Trim().ToLower()))
            .WhereIf(!string.IsNullOrWhiteSpace(args.BranchCode), x => x.BranchCode == args.BranchCode!.Trim());

        return filteredQuery;
    }
    
    public async Task<IQueryable<BranchHISLocationsEntity>> CreateHISLocationsFilteredQueryAsync(Guid branchId,
        string? name = null)
    {
        // SelectMany flattens the one matching branch's owned collection, so an unknown branchId
        // yields an empty query rather than an error.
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

    public async Task UpdateBranchAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args)
    {
        // The Where clauses are ANDed, so the extra filter for an empty key can only narrow the
        // exact-key match, never widen it.
        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == id)
            .SelectMany(x => x.AdditionalInfo)
            .Where(x => x.AdditionalInfoTypeName == args.Key)
            .WhereIf(string.IsNullOrEmpty(args.Key), x => string.IsNullOrEmpty(x.AdditionalInfoTypeName));

        // Count() runs the query synchronously. With zero matches a new entry is appended;
        // otherwise every matching row, duplicates included, gets the new value. Both arms return
        // a row count.
        var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await AppendAsync(id, b => b.AdditionalInfo.Add(new BranchAdditionalInfoValueObject
                { BranchCode = b.BranchCode, AdditionalInfoTypeName = args.Key!, AdditionalInfoValue = args.Value! }))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x =>
                x.SetProperty(p => p.AdditionalInfoValue, args.Value));
    }

    public async Task UpdateBranchRegionAsync(UpdateBranchRegionArgs args)
    {
        // A missing Id becomes Guid.Empty through GetValueOrDefault, which matches no branch
        // unless one has that id. Regions are matched on the state and city pair together.
        var queryNeedsToBeUpdate = (await GetEntitiesQueryableAsNoTrackingAsync()).Where(r => r.Id == args.Id.GetValueOrDefault())
            .SelectMany(x => x.Region)
            .Where(x => x.Name == args.State && x.CityName == args.City)
            .WhereIf(string.IsNullOrEmpty(args.State) || string.IsNullOrEmpty(args.City),
                x => string.IsNullOrEmpty(x.Name) || string.IsNullOrEmpty(x.CityName));

            // As in UpdateBranchAdditionalInfoAsync, no match appends a new region to the branch;
            // otherwise the matched rows are updated in a single statement.
            var branchQuery = queryNeedsToBeUpdate.Count() == 0
            ? await AppendAsync(args.Id.GetValueOrDefault(),
                b => b.Region.Add(new BranchRegionValueObject { Name = args.State, CityName = args.City }))
            : await queryNeedsToBeUpdate.ExecuteUpdateAsync(x => 
                x.SetProperty(p => p.Name, args.State)
                .SetProperty(p => p.CityName, args.City));

    }

    /// <summary>
    /// Appending to an owned collection inserts a row into its table, which no UPDATE can do, so
    /// the branch is loaded, changed and saved. An unknown id changes nothing.
    /// </summary>
    private async Task<int> AppendAsync(Guid id, Action<BranchEntity> append)
    {
        // This query is tracked, so changes made by the append callback are detected by the
        // SaveChangesAsync call below.
        var branch = await (await GetDbSetAsync()).FirstOrDefaultAsync(r => r.Id == id);
        if (branch == null)
        {
            return 0;
        }

        append(branch);
        // Returns the number of rows written, so the caller sees 0 only when the branch was not
        // found.
        return await (await GetDbContextAsync()).SaveChangesAsync();
    }
}
