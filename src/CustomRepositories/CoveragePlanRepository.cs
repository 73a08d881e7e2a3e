/*
 * Keeps coverage plans in the database through the ABP EF Core repository base. Read methods start
 * from an untracked query of the plan set and return IQueryable filters that callers can extend
 * further. Write methods turn such queries into ExecuteUpdateAsync or ExecuteDeleteAsync calls,
 * which run as single set-based statements in the database without loading or tracking entities.
 * Together they copy changed insurance provider, currency, branch and price list details into the
 * copies stored on each plan. Bulk upsert is handed to EFCore.BulkExtensions through the current
 * DbContext.
 */
using EFCore.BulkExtensions;
using gardenor.lims.adminpanel.Args.CoveragePlan;
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories
{
    public class CoveragePlanRepository : EfCoreRepository<adminpanelDbContext, CoveragePlanEntity, Guid>, ICoveragePlanRepository
    {

        /// <summary>
        /// The context provider resolves the DbContext for the current unit of work; the base
        /// repository uses it in GetDbSetAsync and GetDbContextAsync.
        /// </summary>
        public CoveragePlanRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Every query here starts from this helper, so results are not attached to the change
        /// tracker, and later edits to them are not saved by SaveChanges.
        /// </summary>
        private async Task<IQueryable<CoveragePlanEntity>> GetEntitiesQueryableAsNoTrackingAsync()
        {
            return (await GetDbSetAsync()).AsNoTracking();
        }

        public async Task<IQueryable<CoveragePlanEntity>> CreateFilteredQueryAsync(CoveragePlanCreateFilteredQueryArgs args)
        {

            // Each filter applies only when its argument is set. An empty provider id, a null or
            // empty Ids list, or a blank Name adds no condition, so empty args return all plans.
            // Names compare with case and surrounding spaces ignored, so " Gold " matches "gold".
            var filteredQuery = (await GetEntitiesQueryableAsNoTrackingAsync())
                .WhereIf(args.ProviderId != default(Guid) || args.ProviderId != Guid.Empty, x => x.InsuranceProvider.InsuranceProviderId == args.ProviderId)
                .WhereIf(args.Ids != null && args.Ids.Count > 0, x => args.Ids.Contains(x.Id))
                .WhereIf(!string.IsNullOrWhiteSpace(args.Name), x => x.Name.ToLower().Trim() == args.Name.ToLower().Trim());

            return filteredQuery;
        }



        /// <summary>
        /// Applies the same three filters as CreateFilteredQueryAsync to the same untracked plan
        /// set.
        /// </summary>
        public async Task<IQueryable<CoveragePlanEntity>> CreateFilteredQueryForLinkedRequirementsAsync(CoveragePlanCreateFilteredQueryArgs args)
        {

            var filteredQuery = (await GetEntitiesQueryableAsNoTrackingAsync())
                .WhereIf(args.ProviderId != default(Guid) || args.ProviderId != Guid.Empty, x => x.InsuranceProvider.InsuranceProviderId == args.ProviderId)
                .WhereIf(args.Ids != null && args.Ids.Count > 0, x => args.Ids.Contains(x.Id))
                .WhereIf(!string.IsNullOrWhiteSpace(args.Name), x => x.Name.ToLower().Trim() == args.Name.ToLower().Trim());

            return filteredQuery;
        }




        public async Task UpdateCoveragePlanInsuranceProviderAsync(Guid providerId, string providerCode, string providerName)
        {
            // Reuses the provider filter so only plans whose embedded provider id equals
            // providerId are updated.
            var entities = await CreateFilteredQueryAsync(new CoveragePlanCreateFilteredQueryArgs
            {
                ProviderId = providerId
            });
            // One UPDATE statement overwrites the stored provider code and name. Entities already
            // loaded in a context keep their old values.
            await entities.ExecuteUpdateAsync(b => b
                .SetProperty(u => u.InsuranceProvider.InsuranceProviderCode, providerCode)
                .SetProperty(u => u.InsuranceProvider.InsuranceProviderName, providerName));
        }

        public async Task UpdateCoveragePlanCurrencyAsync(Guid currencyId, string currencyCode, string currencyName)
        {
            var query = await GetEntitiesQueryableAsNoTrackingAsync();
            // Matches on the currency id stored inside each plan; there is no empty-id guard here,
            // so the given value is used as it is.
            var entities = query.Where(x => x.Currency.CurrencyId == currencyId);
            await entities.ExecuteUpdateAsync(b => b
                .SetProperty(u => u.Currency.CurrencyCode, currencyCode)
                .SetProperty(u => u.Currency.CurrencyName, currencyName));
        }

        public async Task DeleteManyAsync(List<Guid> ids)
        {
            var query = await GetEntitiesQueryableAsNoTrackingAsync();
            // Deletes in one statement without loading rows. An empty list matches no ids, so
            // nothing is deleted.
            await query.Where(b => ids.Contains(b.Id)).ExecuteDeleteAsync();
        }


        /// <summary>
        /// Copies branch code, name and active flag into the allowed-branch entries of this branch
        /// in every plan. A null active value keeps the stored flag, and an empty branch id changes
        /// nothing.
        /// </summary>
        public async Task UpdateCoveragePlanBranchValueObject(Guid branchId, string branchCode, string branchName, bool? active)
        {
            if (branchId == Guid.Empty)
            {
                return;
            }

            var query = await GetEntitiesQueryableAsNoTrackingAsync();
            // Flattens every plan's allowed-branch entries and keeps those for this branch, so the
            // update targets the entries rather than the plans.
            var filteredEntities = query.SelectMany(x => x.AllowedBranches)
                .Where(x => x.BranchId == branchId);
            
                // The third setter uses the stored value as a fallback: active true or false
                // overwrites the flag, while null writes BranchActive back unchanged.
                await filteredEntities.ExecuteUpdateAsync(b => b
                .SetProperty(u => u.BranchCode, branchCode)
                .SetProperty(u => u.BranchName, branchName)
                .SetProperty(u => u.BranchActive, u => active ?? u.BranchActive)
                );
  
        }

        public async Task UpdateCoveragePlanPriceListAsync(Guid priceListId, string priceListCode, string priceListName)
        {
            // Runs the parent, comp and last-comp updates one after another. Each builds its own
            // query and checks for matches on its own, so one can change rows while another
            // changes none.
            await UpdateParentCoveragePlanPriceListAsync(priceListId, priceListCode, priceListName);
            await UpdateCompCoveragePlanPriceListAsync(priceListId, priceListCode, priceListName);
            await UpdateLastCompCoveragePlanPriceListAsync(priceListId, priceListCode, priceListName);
        }

        /// <summary>
        /// Selects plans that use priceListId and have no parent plan whose price list differs from
        /// priceListId. Their parent path fields are replaced with single-entry paths built from the
        /// given id, name and code.
        /// </summary>
        public async Task UpdateParentCoveragePlanPriceListAsync(Guid priceListId, string priceListCode, string priceListName)
        {
            // Query 1: Get all coverage plans with a non-null PriceList
            var allCoveragePlans = await GetEntitiesQueryableAsNoTrackingAsync();
            // Plans without a price list are left out, which keeps the PriceListId comparison
            // below from reading a null price list.
            var parentCoveragePlansWithPriceList = allCoveragePlans.Where(cp => cp.PriceList != null);

            // A plan qualifies when its own price list is priceListId and no parent plan carries a
            // different price list. Example: plan A uses P, with one parent on Q and one with no
            // price list. The Q parent rules A out. With only the no-price-list parent, or no
            // parents at all, A qualifies.
            var query = parentCoveragePlansWithPriceList
                .Where(cp => cp.PriceList.PriceListId == priceListId)
                .Where(cp => !cp.ParentCoveragePlans.Any(pcp => pcp.PriceList != null && pcp.PriceList.PriceListId != priceListId));

            // Stop if no coverage plan matches
            var exists = await query.AnyAsync();
            // Returns early after one existence query, so no update statement is sent when nothing
            // qualifies.
            if (!exists)
            {
                return;
            }

            // Update the PriceList of these coverage plans
            await query.ExecuteUpdateAsync(b => b
                .SetProperty(cp => cp.ParentPriceListPathIds, cp => new ParentPriceListPathValueObject(priceListId))
                .SetProperty(cp => cp.ParentPriceListNamePaths, cp => new ParentPriceListNameValueObject(priceListName))
                .SetProperty(cp => cp.ParentPriceListCodePaths, cp => new ParentPriceListCodeValueObject(priceListCode))
            );
        }


        public async Task UpdateCompCoveragePlanPriceListAsync(Guid priceListId, string priceListCode, string priceListName)
        {
            // Query 1: Get all coverage plans with a non-null PriceList
            var allCoveragePlans = await GetEntitiesQueryableAsNoTrackingAsync();
            // Uses the same selection as the parent update, but checks the comp plans collection
            // and writes the Comp path fields.
            var compcoveragePlansWithPriceList = allCoveragePlans.Where(cp => cp.PriceList != null);

            var query = compcoveragePlansWithPriceList
                .Where(cp => cp.PriceList.PriceListId == priceListId)
                .Where(cp => !cp.CompCoveragePlans.Any(pcp => pcp.PriceList != null && pcp.PriceList.PriceListId != priceListId));

            // Stop if no coverage plan matches
            var exists = await query.AnyAsync();
            if (!exists)
            {
                return;
            }

            // Update the PriceList of these coverage plans
            await query.ExecuteUpdateAsync(b => b
                .SetProperty(cp => cp.CompPriceListPathIds, cp => new CompPriceListPathValueObject(priceListId))
                .SetProperty(cp => cp.CompPriceListNamePaths, cp => new CompPriceListNameValueObject(priceListName))
                .SetProperty(cp => cp.CompPriceListCodePaths, cp => new CompPriceListCodeValueObject(priceListCode))
            );
        }


        public async Task UpdateLastCompCoveragePlanPriceListAsync(Guid priceListId, string priceListCode, string priceListName)
        {
            // Query 1: Get all coverage plans with a non-null PriceList
            var allCoveragePlans = await GetEntitiesQueryableAsNoTrackingAsync();
            // Uses the same selection again, this time checking the last-comp plans collection and
            // writing the LastComp path fields. Each path is reset to one entry for the given
            // price list.
            var lastCompCoveragePlansWithPriceList = allCoveragePlans.Where(cp => cp.PriceList != null);

            var query = lastCompCoveragePlansWithPriceList
                .Where(cp => cp.PriceList.PriceListId == priceListId)
                .Where(cp => !cp.LastCompCoveragePlans.Any(pcp => pcp.PriceList != null && pcp.PriceList.PriceListId != priceListId));

            // Stop if no coverage plan matches
            var exists = await query.AnyAsync();
            if (!exists)
            {
                return;
            }

            // Update the PriceList of these coverage plans
            await query.ExecuteUpdateAsync(b => b
                .SetProperty(cp => cp.LastCompPriceListPathIds, cp => new LastCompPriceListPathValueObject(priceListId))
                .SetProperty(cp => cp.LastCompPriceListNamePaths, cp => new LastCompPriceListNameValueObject(priceListName))
                .SetProperty(cp => cp.LastCompPriceListCodePaths, cp => new LastCompPriceListCodeValueObject(priceListCode))
            );
        }




        /// <summary>
        /// Upserts the whole list in bulk through the extension library on the current DbContext.
        /// Rows are matched on their key, with no change tracking and no per-entity events.
        /// </summary>
        public async Task BulkInsertOrUpdateAsync(List<CoveragePlanEntity> entities)
        {
            await (await GetDbContextAsync()).BulkInsertOrUpdateAsync(entities);
        }


    }
}
