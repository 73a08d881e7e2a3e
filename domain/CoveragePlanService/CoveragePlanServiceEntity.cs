using gardenor.lims.adminpanel.MainPriceListService;
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.CoveragePlanService;

/// <summary>The price of one service of a main price list under one coverage plan.</summary>
public class CoveragePlanServiceEntity : FullAuditedAggregateRoot<Guid>
{
    public Guid? CoveragePlanId { get; set; }
    public bool CoveragePlanServiceIsApplicable { get; set; }
    public decimal ServicePrice { get; set; }
    public decimal PatientPercentage { get; set; }
    public decimal PatientPrice { get; set; }
    public decimal InsuranceCoveragePercentage { get; set; }
    public decimal InsuranceCoveragePrice { get; set; }
    public CoveragePlanServicePlanValueObject? CoveragePlan { get; set; }
    public CoveragePlanMainPriceListValueObject? MainPriceList { get; set; }
    public MainPriceListServiceValueObject? Service { get; set; }
}

/// <summary>The coverage plan a coverage plan service row belongs to, with the flags the filters read.</summary>
public class CoveragePlanServicePlanValueObject
{
    public Guid Id { get; set; }
    public bool LockSynchronization { get; set; }
    public bool IsActive { get; set; }
    public bool IsDeleted { get; set; }
}

public class CoveragePlanMainPriceListValueObject
{
    public Guid Id { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
}

/// <summary>A coverage plan service row seen from its coverage plan.</summary>
public class CoveragePlanValueObject
{
    public Guid Id { get; set; }
    public Guid CoveragePlanId { get; set; }
    public CoveragePlanServicePlanValueObject? CoveragePlan { get; set; }
    public Guid ServiceId { get; set; }
    public bool CoveragePlanServiceIsApplicable { get; set; }
}

/// <summary>A coverage plan service row seen from its service.</summary>
public class CoveragePlanServiceValueObject
{
    public Guid Id { get; set; }
    public Guid CoveragePlanId { get; set; }
    public Guid ServiceId { get; set; }
}
