using gardenor.lims.adminpanel.Args.AdditionalInfo;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.PritavikUser;

public interface IPritavikUserRepository : IRepository<PritavikUserEntity, Guid>
{
    Task PritavikUserAdditionalInfoUpdateAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args);
}
