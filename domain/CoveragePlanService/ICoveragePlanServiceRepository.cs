/*
 * Extends ABP's generic repository for coverage plan service rows: two updates take the
 * Args.CoveragePlanService classes, one takes a price list id, code and name, the query builder
 * takes the filter record, and the bulk operations take entity lists.
 */
using gardenor.lims.adminpanel.Args.CoveragePlanService;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.CoveragePlanService;

public interface ICoveragePlanServiceRepository : IRepository<CoveragePlanServiceEntity, Guid>
{
    Task ServicesUpdateAsync(CreateUpdateCoveragePlanServiceValueObjectArgs args);

    Task MainPriceListUpdateAsync(Guid priceListId, string priceListCode, string priceListName);

    Task CoveragePlanUpdateAsync(CreateUpdateCoveragePlanValueObjectArgs args);

    Task DeleteCoveragePlanPriceListServiceAsync(Guid priceListId, Guid serviceId);

    Task<IQueryable<CoveragePlanServiceEntity>> CreateServicesFilteredQueryAsync(CoveragePlanServiceCreateFilteredQueryArgs args);

    Task BulkInsertOrUpdateAsync(List<CoveragePlanServiceEntity> entities);

    Task BulkInsertAsync(List<CoveragePlanServiceEntity> entities);

    Task BulkUpdateAsync(List<CoveragePlanServiceEntity> entities);

    Task BulkDeleteAsync(List<CoveragePlanServiceEntity> entities);

    /// <summary>
    /// A List&lt;Guid&gt; argument binds to this overload rather than to the inherited
    /// IEnumerable&lt;Guid&gt; one.
    /// </summary>
    Task DeleteManyAsync(List<Guid> ids);

    Task BulkReadAsync(List<CoveragePlanServiceEntity> entities);
}
