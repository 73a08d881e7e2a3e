namespace gardenor.lims.adminpanel.Args.CoveragePlan;

/// <summary>Coverage plan filters; each applies only when set, and an empty provider id sets none.</summary>
public class CoveragePlanCreateFilteredQueryArgs
{
    public Guid ProviderId { get; set; }
    public List<Guid>? Ids { get; set; }
    public string? Name { get; set; }
}
