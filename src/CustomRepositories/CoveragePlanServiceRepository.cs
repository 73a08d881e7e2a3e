/*
 * Reads, updates and deletes CoveragePlanServiceEntity rows through EF Core. Most methods start
 * from the no-tracking queryable returned by the private helper, then run set-based
 * ExecuteDeleteAsync or ExecuteUpdateAsync statements straight against the database. These
 * statements skip the change tracker and SaveChanges. The two sync methods, ServicesUpdateAsync
 * and CoveragePlanUpdateAsync, first test whether matching rows exist. Only then do they delete
 * the plan's rows from the query built by CreateServicesFilteredQueryAsync, which composes filters
 * without running anything. The Bulk methods hand the entity lists to EFCore.BulkExtensions on the
 * current DbContext.
 */
using EFCore.BulkExtensions;
using gardenor.lims.adminpanel.Args.CoveragePlanService;
using gardenor.lims.adminpanel.CoveragePlanService;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories
{
    /// <summary>
    /// Built on ABP's EF Core repository, so it resolves the DbContext through the provider and
    /// shares that context's unit of work.
    /// </summary>
    public class CoveragePlanServiceRepository : EfCoreRepository<adminpanelDbContext, CoveragePlanServiceEntity, Guid>, ICoveragePlanServiceRepository
    {
        public CoveragePlanServiceRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
        {
        }
        /// <summary>
        /// Deletes the plan's existing service rows for one main price list, but only when that
        /// price list and plan already have rows.
        /// </summary>
        public async Task ServicesUpdateAsync(CreateUpdateCoveragePlanServiceValueObjectArgs args)
        {

            // Each method builds its queries on a fresh no-tracking queryable, so none of them
            // loads entities into the context.
            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            // The projection is never enumerated; it is only counted below, so the selected fields
            // do not affect the result.
            var data = query.Where(c => c.MainPriceList != null && c.MainPriceList.Id == args.MainPriceListId && c.CoveragePlanId == args.CoveragePlanId)
                            .Select(c => new CoveragePlanServiceValueObject
                            {
                                Id = c.Id,
                                CoveragePlanId = c.CoveragePlanId!.Value,
                                ServiceId = c.Service.Id
                            });

            // The args flags are passed through unchanged together with both the plan and the
            // price list id, so the delete below acts on the same filtered set a caller would get.
            var services = await CreateServicesFilteredQueryAsync(new CoveragePlanServiceCreateFilteredQueryArgs(args.FilterByConflictingServices,
                                                                                                           args.FilterByCoveragePlanNotActiveOrDeleted,
                                                                                                           args.FilterByCoveragePlanServices,
                                                                                                           args.CoveragePlanId,
                                                                                                           args.MainPriceListId));


            // Count() runs synchronously as a COUNT query. For example, if no rows link price list
            // P to plan C, the count is 0 and nothing is deleted.
            if (data.Count() != 0)
            {
                //Önceki servisleri silmek icin
                await services.Where(c => c.CoveragePlanId == args.CoveragePlanId).ExecuteDeleteAsync();
            }
        }

        /// <summary>
        /// Update main price list code , name
        /// </summary>
        /// <param name="priceListId"></param>
        /// <param name="priceListCode"></param>
        /// <param name="priceListName"></param>
        /// <returns></returns>
        public async Task MainPriceListUpdateAsync(Guid priceListId, string priceListCode, string priceListName)
        {
            // The query finds rows by MainPriceList.Id, and the Code and Name below are set on
            // that nested MainPriceList.
            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            var mainPriceListValueObjects = query.Where(c => c.MainPriceList.Id == priceListId).Select(s => s.MainPriceList);

            var data = query.Where(c => c.MainPriceList.Id == priceListId);

            // This check is a separate round trip; when no row uses the price list, no UPDATE
            // statement is sent.
            if (await mainPriceListValueObjects.AnyAsync())
            {
                // A single UPDATE writes the new code and name into every row that references the
                // price list, whichever plan it belongs to.
                await data.ExecuteUpdateAsync(p => p.SetProperty(c => c.MainPriceList.Code, priceListCode)
                                                    .SetProperty(c => c.MainPriceList.Name, priceListName));
            }

        }

        /// <summary>
        /// Mirrors ServicesUpdateAsync, but matches on the coverage plan alone, with no price list
        /// filter.
        /// </summary>
        public async Task CoveragePlanUpdateAsync(CreateUpdateCoveragePlanValueObjectArgs args)
        {

            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            // Rows whose plan has LockSynchronization set are excluded, so a locked plan never
            // triggers the delete.
            var data = query.Where(c => c.CoveragePlan != null && c.CoveragePlan.Id == args.CoveragePlanId && !c.CoveragePlan.LockSynchronization)
                            .Select(c => new CoveragePlanValueObject
                            {
                                Id = c.Id,
                                CoveragePlanId = c.CoveragePlanId!.Value,
                                CoveragePlan = c.CoveragePlan,
                                ServiceId = c.Service.Id,
                                CoveragePlanServiceIsApplicable = c.CoveragePlanServiceIsApplicable
                            });

            // Passing null as the price list id makes the WhereIf in
            // CreateServicesFilteredQueryAsync add no price list condition.
            var services = await CreateServicesFilteredQueryAsync(new CoveragePlanServiceCreateFilteredQueryArgs(args.FilterByConflictingServices,
                                                                                                          args.FilterByCoveragePlanNotActiveOrDeleted,
                                                                                                          args.FilterByCoveragePlanServices,
                                                                                                          args.CoveragePlanId,
                                                                                                          null));

            // The delete still applies the plan id, so only that plan's rows in the filtered set
            // are removed.
            if (await data.AnyAsync())
            {
                //Önceki servisleri silmek icin
                await services.Where(c => c.CoveragePlanId == args.CoveragePlanId).ExecuteDeleteAsync();
            }
        }


        /// <summary>
        /// Tekil bir Servisi silmek icin kullanilir.
        /// </summary>
        /// <param name="priceListId"></param>
        /// <param name="serviceId"></param>
        /// <returns></returns>
        public async Task DeleteCoveragePlanPriceListServiceAsync(Guid priceListId, Guid serviceId)
        {
            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            // Matches one service on one price list across all plans whose synchronization is not
            // locked.
            var serviceEntities =
                query.Where(c => c.MainPriceList != null && c.MainPriceList.Id == priceListId
                                    && c.Service.Id == serviceId
                                    && !c.CoveragePlan.LockSynchronization);

            // Any() is synchronous; the delete runs only when at least one row matches.
            if (serviceEntities.Any())
                await serviceEntities.ExecuteDeleteAsync();
        }

        /// <summary>
        /// Coverage Plan icin Filtre kurallarina gore kullanilmasi gereken 
        /// servisleri getirir. Filtreleme yapilmaz sadece Filtreleme icin gereken sorgu uretilir.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public async Task<IQueryable<CoveragePlanServiceEntity>> CreateServicesFilteredQueryAsync(CoveragePlanServiceCreateFilteredQueryArgs args)
        {



            // The returned IQueryable is composed here but not executed, so the caller decides
            // whether to enumerate it or use it for a set-based delete.
            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            // This is the base set: the rows of the main price list, or every row when none is
            // given. Each enabled flag below narrows or replaces it, and nothing is executed until
            // the caller enumerates or deletes.
            var services = query.WhereIf(args.MainPriceListId.HasValue, service => service.MainPriceList != null && service.MainPriceList.Id == args.MainPriceListId);


            // The location and request type codes are compared against fixed literal values in the
            // generated SQL.
            if (args.FilterByConflictingServices)
            {
                services = query.Where(service => service.Service != null
                                          && service.Service.Location != null
                                          && service.Service.Location.Code == "101"
                                          && service.Service.RequestType != null
                                          && service.Service.RequestType.Code != "700");

            }

            // Keeps only rows whose plan exists, is active and is not soft-deleted; rows with no
            // plan are dropped.
            if (args.FilterByCoveragePlanNotActiveOrDeleted)
            {
                services = services.Where(service => service.CoveragePlan != null
                                          && service.CoveragePlan.IsActive == true
                                          && service.CoveragePlan.IsDeleted == false);
            }

            // Rows with no plan are kept, as are rows of the requested plan; rows of any other
            // plan are removed.
            if (args.FilterByCoveragePlanServices)
            {
                //Gelen ID mevcut coverageplan IDsi mi. CoveragePlan degistigi zaman Coverage Plan Servicesleri yeni data dbden cekiliyor.
                //Bu yuzden mevcut coverageplan idside gelmesi lazim. Aksi halde datalar silinir ve yenisi AddRange ile hatali birsekilde eklenir.

                services = services.Where(s => (s.CoveragePlan == null) ||
                                           (s.CoveragePlan != null && s.CoveragePlan.Id == args.CoveragePlanId));
            }


            return services;
        }


        /// <summary>
        /// BulkExtensions matches rows by primary key, inserting new ones and updating existing
        /// ones in one bulk operation.
        /// </summary>
        public async Task BulkInsertOrUpdateAsync(List<CoveragePlanServiceEntity> entities)
        {
            await (await GetDbContextAsync()).BulkInsertOrUpdateAsync(entities);
        }

        /// <summary>
        /// Runs outside the change tracker, so the inserted entities are not tracked by the context
        /// afterwards.
        /// </summary>
        public async Task BulkInsertAsync(List<CoveragePlanServiceEntity> entities)
        {
            await (await GetDbContextAsync()).BulkInsertAsync(entities);
        }

        public async Task BulkUpdateAsync(List<CoveragePlanServiceEntity> entities)
        {
            await (await GetDbContextAsync()).BulkUpdateAsync(entities);
        }

        /// <summary>
        /// Deletes the given entities in one bulk operation matched by key.
        /// </summary>
        public async Task BulkDeleteAsync(List<CoveragePlanServiceEntity> entities)
        {
            await (await GetDbContextAsync()).BulkDeleteAsync(entities);
        }

        /// <summary>
        /// Deletes by id with a single statement; the ids list becomes an IN condition, so an empty
        /// list deletes nothing.
        /// </summary>
        public async Task DeleteManyAsync(List<Guid> ids)
        {
            var query = await GetEntitiesQueryableAsNoTrackingAsync();

            await query.Where(b => ids.Contains(b.Id)).ExecuteDeleteAsync();
        }

        /// <summary>
        /// Fills the given entities with the values stored in the database, matched by key.
        /// </summary>
        public async Task BulkReadAsync(List<CoveragePlanServiceEntity> entities)
        {
            await (await GetDbContextAsync()).BulkReadAsync(entities);
        }

        /// <summary>
        /// ExecuteDelete ile beraber kullanilirsa AsNoTrackingService hata veriyor. Ondan bir Helper methodu..
        /// </summary>
        /// <returns></returns>
        private async Task<IQueryable<CoveragePlanServiceEntity>> GetEntitiesQueryableAsNoTrackingAsync()
        {
            // Any query built from this set is read-only; entities it returns are not tracked, and
            // changes to them are not saved.
            return (await GetDbSetAsync()).AsNoTracking();
        }

    }
}
