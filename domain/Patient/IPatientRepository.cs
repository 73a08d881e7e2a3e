using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.PatientArgs;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Patient;

public interface IPatientRepository : IRepository<PatientEntity, Guid>
{
    Task UpdatePatientAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args);

    Task UpdatePatientAddressAsync(UpdatePatientAdressArgs args);

    Task UpdatePatientNationalityAsync(Guid nationalityId, string name);

    Task UpdatePatientIdentityTypeAsync(Guid identityTypeId, string identityTypeName);

    Task UpdatePatientTitleAsync(Guid titleId, string titleName);
}
