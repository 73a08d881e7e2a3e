using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Region;

public interface IRegionRepository : IRepository<RegionEntity, Guid>
{
    Task<IQueryable<RegionEntity>> UpdateRegionCountryAsync(Guid id, string name);

    Task<IQueryable<RegionEntity>> UpdateRegionStateAsync(Guid id, string name);

    Task<IQueryable<RegionEntity>> UpdateRegionCityAsync(Guid id, string name);
}
