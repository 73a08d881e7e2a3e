/*
 * Models a country by its name alone, beside ABP's full audit fields.
 */
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.Country;

public class CountryEntity : FullAuditedAggregateRoot<Guid>
{
    public string CountryName { get; set; } = null!;
}
