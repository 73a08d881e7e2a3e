/*
 * Models a city that records its country and state only by name in nullable value objects, with no
 * id linking to CountryEntity.
 */
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.City;

public class CityEntity : FullAuditedAggregateRoot<Guid>
{
    public string CityName { get; set; } = null!;
    public CityCountryValueObject? Country { get; set; }
    public CityStateValueObject? State { get; set; }
}

public class CityCountryValueObject
{
    public string? Name { get; set; }
}

public class CityStateValueObject
{
    public string? Name { get; set; }
}
