/*
 * Holds three forms of one coverage plan service selection: the query record, the args for
 * ICoveragePlanServiceRepository.ServicesUpdateAsync and the args for its CoveragePlanUpdateAsync.
 */
namespace gardenor.lims.adminpanel.Args.CoveragePlanService;

/// <summary>The flags and ids that select a coverage plan's services; a null MainPriceListId selects every price list.</summary>
public record CoveragePlanServiceCreateFilteredQueryArgs(
    bool FilterByConflictingServices,
    bool FilterByCoveragePlanNotActiveOrDeleted,
    bool FilterByCoveragePlanServices,
    Guid CoveragePlanId,
    Guid? MainPriceListId);

public class CreateUpdateCoveragePlanServiceValueObjectArgs
{
    public Guid CoveragePlanId { get; set; }
    /// <summary>
    /// Not nullable, unlike the record's MainPriceListId, so these args cannot ask for every price
    /// list; left unset, it is Guid.Empty.
    /// </summary>
    public Guid MainPriceListId { get; set; }
    public bool FilterByConflictingServices { get; set; }
    public bool FilterByCoveragePlanNotActiveOrDeleted { get; set; }
    public bool FilterByCoveragePlanServices { get; set; }
}

/// <summary>
/// The same three flags, with no price list at all.
/// </summary>
public class CreateUpdateCoveragePlanValueObjectArgs
{
    public Guid CoveragePlanId { get; set; }
    public bool FilterByConflictingServices { get; set; }
    public bool FilterByCoveragePlanNotActiveOrDeleted { get; set; }
    public bool FilterByCoveragePlanServices { get; set; }
}
