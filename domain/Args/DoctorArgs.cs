/*
 * Carries the address update for IDoctorRepository.UpdateDoctorAddressAsync: Id names the doctor,
 * and the six fields match DoctorAddressValueObject's.
 */
namespace gardenor.lims.adminpanel.Args.DoctorArgs;

public class UpdateDoctorAddressArgs
{
    public Guid Id { get; set; }
    public string? AddressLine1 { get; set; }
    public string? AddressLine2 { get; set; }
    public string? City { get; set; }
    public string? County { get; set; }
    public string? Country { get; set; }
    public string? PostCode { get; set; }
}
