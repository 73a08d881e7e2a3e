using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.State;

public interface IStateRepository : IRepository<StateEntity, Guid>
{
    Task UpdateStateCountryAsync(Guid id, string name);
}
