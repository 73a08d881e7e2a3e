/*
 * Models a coverage plan as an aggregate holding copies of its currency and insurance provider, an
 * optional requirements form and price list, links to parent and complementary plans, price list
 * paths, allowed branches and logs. The plan links to others in three roles (parent,
 * complementary, last complementary), each both as one optional reference and as a collection.
 */
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.CoveragePlan;

public class CoveragePlanEntity : FullAuditedAggregateRoot<Guid>
{
    public string Name { get; set; } = null!;
    /// <summary>
    /// Currency and InsuranceProvider start as empty objects, so they are never null on a new plan,
    /// though their ids are Guid.Empty until set.
    /// </summary>
    public CoveragePlanCurrencyValueObject Currency { get; set; } = new();
    public CoveragePlanInsuranceProviderValueObject InsuranceProvider { get; set; } = new();
    public LinkedRequirementsFormValueObject? LinkedRequirementsForm { get; set; }
    public CoveragePlanPriceListValueObject? PriceList { get; set; }

    public CoveragePlanReferenceValueObject? ParentCoveragePlan { get; set; }
    public CoveragePlanReferenceValueObject? ComplementaryCoveragePlan { get; set; }
    public CoveragePlanReferenceValueObject? LastComplementaryCoveragePlan { get; set; }
    public ICollection<CoveragePlanReferenceValueObject> ParentCoveragePlans { get; set; } = new List<CoveragePlanReferenceValueObject>();
    public ICollection<CoveragePlanReferenceValueObject> CompCoveragePlans { get; set; } = new List<CoveragePlanReferenceValueObject>();
    public ICollection<CoveragePlanReferenceValueObject> LastCompCoveragePlans { get; set; } = new List<CoveragePlanReferenceValueObject>();

    /// <summary>
    /// Nine path objects in three triples, one per role, keeping price list ids, names and codes;
    /// each starts with an empty Path.
    /// </summary>
    public ParentPriceListPathValueObject ParentPriceListPathIds { get; set; } = new();
    public ParentPriceListNameValueObject ParentPriceListNamePaths { get; set; } = new();
    public ParentPriceListCodeValueObject ParentPriceListCodePaths { get; set; } = new();
    public CompPriceListPathValueObject CompPriceListPathIds { get; set; } = new();
    public CompPriceListNameValueObject CompPriceListNamePaths { get; set; } = new();
    public CompPriceListCodeValueObject CompPriceListCodePaths { get; set; } = new();
    public LastCompPriceListPathValueObject LastCompPriceListPathIds { get; set; } = new();
    public LastCompPriceListNameValueObject LastCompPriceListNamePaths { get; set; } = new();
    public LastCompPriceListCodeValueObject LastCompPriceListCodePaths { get; set; } = new();

    public ICollection<CoveragePlanBranchValueObject> AllowedBranches { get; set; } = new List<CoveragePlanBranchValueObject>();
    public ICollection<CoveragePlanLogValueObject> CoveragePlanLogs { get; set; } = new List<CoveragePlanLogValueObject>();
}
