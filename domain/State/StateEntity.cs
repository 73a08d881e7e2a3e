using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.State;

public class StateEntity : FullAuditedAggregateRoot<Guid>
{
    public string StateName { get; set; } = null!;
    public StateCountryValueObject? Country { get; set; }
}

/// <summary>The country a state belongs to: its id and a copy of its name.</summary>
public class StateCountryValueObject
{
    public Guid CountryId { get; set; }
    public string? CountryName { get; set; }
}
