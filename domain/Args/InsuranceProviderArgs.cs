namespace gardenor.lims.adminpanel.Args.InsuranceProvider;

/// <summary>The new fields of the address AddressId of the provider Id.</summary>
public class UpdateInsuranceProviderAdressArgs
{
    public Guid Id { get; set; }
    public Guid AddressId { get; set; }
    public string? Country { get; set; }
    public string? City { get; set; }
    public string? Street { get; set; }
    public string? PostalCode { get; set; }
    public bool IsHeadquarter { get; set; }
    public string? Directions { get; set; }
}
