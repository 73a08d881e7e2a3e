using gardenor.lims.adminpanel.Args.Organization;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Organization;

public interface IOrganizationRepository : IRepository<OrganizationEntity, Guid>
{
    Task UpdateOrganizationAddressAsync(UpdateOrganizationAddressArgs args);
}
