namespace gardenor.lims.adminpanel.Args.Branch;

/// <summary>Branch filters; each applies only when set.</summary>
public class BranchCreateFilteredQueryArgs
{
    public List<Guid>? Ids { get; set; }
    public string? Name { get; set; }
    public string? BranchCode { get; set; }
}

/// <summary>A state and city entry for the branch with this Id.</summary>
public class UpdateBranchRegionArgs
{
    public Guid? Id { get; set; }
    public string? State { get; set; }
    public string? City { get; set; }
}
