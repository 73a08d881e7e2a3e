using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.Region;

public class RegionEntity : FullAuditedAggregateRoot<Guid>
{
    public string RegionName { get; set; } = null!;
    public RegionCountryValueObject Country { get; set; } = new();
    public RegionStateValueObject State { get; set; } = new();
    public RegionCityValueObject City { get; set; } = new();
}

/// <summary>The country name of a region. Id and ExtraProperties only carry the region's own values in queries.</summary>
public class RegionCountryValueObject
{
    [NotMapped]
    public Guid Id { get; set; }

    [NotMapped]
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();

    public string? Country { get; set; }
}

/// <summary>The state name of a region. Id and ExtraProperties only carry the region's own values in queries.</summary>
public class RegionStateValueObject
{
    [NotMapped]
    public Guid Id { get; set; }

    [NotMapped]
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();

    public string? State { get; set; }
}

/// <summary>The city name of a region. Id and ExtraProperties only carry the region's own values in queries.</summary>
public class RegionCityValueObject
{
    [NotMapped]
    public Guid Id { get; set; }

    [NotMapped]
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();

    public string? City { get; set; }
}
