using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.Organization;

public class OrganizationEntity : FullAuditedAggregateRoot<Guid>
{
    public string Name { get; set; } = null!;
    public ICollection<OrganizationAddressValueObject> Address { get; set; } = new List<OrganizationAddressValueObject>();
}

/// <summary>One address of an organization; IsMain marks its main one.</summary>
public class OrganizationAddressValueObject
{
    public Guid Id { get; set; }
    public bool IsMain { get; set; }
}
