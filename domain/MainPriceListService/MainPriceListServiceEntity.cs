using gardenor.lims.adminpanel.Enums;
using gardenor.lims.adminpanel.MainPriceList;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.MainPriceListService;

/// <summary>The price of one service in one main price list.</summary>
public class MainPriceListServiceEntity : FullAuditedAggregateRoot<Guid>
{
    public decimal ServicePrice { get; set; }
    public MainPriceListValueObject? MainPriceList { get; set; }
    public MainPriceListServiceValueObject Service { get; set; } = new();
}

/// <summary>A copy of the priced service.</summary>
public class MainPriceListServiceValueObject
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public ServiceTypeEnum ServiceType { get; set; }
    public ServiceCodeValueObject? Location { get; set; }
    public ServiceCodeValueObject? RequestType { get; set; }
}

/// <summary>A coded attribute of a service, such as its location or request type.</summary>
[Owned]
public class ServiceCodeValueObject
{
    public string? Code { get; set; }
}
