namespace gardenor.lims.adminpanel.Args.Organization;

/// <summary>Gives the address AddressId of the organization OrganizationId its main flag.</summary>
public class UpdateOrganizationAddressArgs
{
    public Guid OrganizationId { get; set; }
    public Guid AddressId { get; set; }
    public bool IsMain { get; set; }
}
