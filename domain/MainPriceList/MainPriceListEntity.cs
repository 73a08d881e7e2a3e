using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.MainPriceList;

public class MainPriceListEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public ICollection<MainPriceListLogValueObject> MainPriceListLogs { get; set; } = new List<MainPriceListLogValueObject>();
}

public class MainPriceListLogValueObject
{
    public Guid Id { get; set; }
    public Guid MainPriceListId { get; set; }
    public string MainPriceListCode { get; set; } = null!;
    public string MainPriceListName { get; set; } = null!;
    public byte Action { get; set; }
    public Guid CreatorId { get; set; }
}

/// <summary>The main price list a price row belongs to.</summary>
public class MainPriceListValueObject
{
    public Guid Id { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
}
