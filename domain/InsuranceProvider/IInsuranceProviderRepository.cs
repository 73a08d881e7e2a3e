/*
 * Adds an additional info update by provider id, and an address update whose args name both the
 * provider and the address.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.InsuranceProvider;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.InsuranceProvider;

public interface IInsuranceProviderRepository : IRepository<InsuranceProviderEntity, Guid>
{
    Task UpdateInsuranceProviderAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args);

    Task UpdateInsuranceProviderAddressAsync(UpdateInsuranceProviderAdressArgs args);
}
