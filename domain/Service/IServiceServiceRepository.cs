using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Service;

public interface IServiceServiceRepository : IRepository<ServiceEntity, Guid>
{
    Task BulkInsertAsync(List<ServiceEntity> entities);

    Task UpdateChildServicesAsync(Guid serviceId, string serviceName);

    Task DeleteChildServicesAsync(Guid serviceId);
}
