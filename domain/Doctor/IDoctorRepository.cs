/*
 * Adds two updates: one takes an id and the shared additional info args, the other takes
 * UpdateDoctorAddressArgs, whose Id names the doctor.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.DoctorArgs;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Doctor;

public interface IDoctorRepository : IRepository<DoctorEntity, Guid>
{
    Task UpdateDoctorAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args);

    Task UpdateDoctorAddressAsync(UpdateDoctorAddressArgs args);
}
