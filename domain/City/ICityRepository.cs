/*
 * Adds country and state name updates, each taking a Guid id and a name.
 */
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.City;

public interface ICityRepository : IRepository<CityEntity, Guid>
{
    Task UpdateCityCountryAsync(Guid id, string name);

    Task UpdateCityStateAsync(Guid id, string name);
}
