/*
 * Each of the twelve address fields is a nullable string and may be left unset; only Id, a Guid,
 * always has a value, which is Guid.Empty if the caller sets none.
 */
namespace gardenor.lims.adminpanel.Args.PatientArgs;

/// <summary>The new address of the patient Id.</summary>
public class UpdatePatientAdressArgs
{
    public Guid Id { get; set; }
    public string? AddressLine1 { get; set; }
    public string? AddressLine2 { get; set; }
    public string? Block { get; set; }
    public string? BuildingName { get; set; }
    public string? CityCode { get; set; }
    public string? CountryDialingCode { get; set; }
    public string? HouseNumber { get; set; }
    public string? PostalCode { get; set; }
    public string? Road { get; set; }
    public string? State { get; set; }
    public string? Floor { get; set; }
    public string? Unit { get; set; }
}
