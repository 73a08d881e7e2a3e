namespace gardenor.lims.adminpanel.Args.MainPriceListService;

/// <summary>Renames the service called ServiceName to NewServiceName.</summary>
public class UpdateServiceValueObjectArgs
{
    public string? ServiceName { get; set; }
    public string? NewServiceName { get; set; }
}
