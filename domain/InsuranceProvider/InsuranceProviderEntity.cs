/*
 * Models an insurance provider as a tenant-scoped aggregate with a name, an optional code, several
 * addresses, an optional category and requirements form, keyed additional info entries and log
 * rows. Child additional info and log rows repeat the provider's id and code, so each row names
 * its provider on its own.
 */
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.InsuranceProvider;

public class InsuranceProviderEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    /// <summary>
    /// ABP's multi-tenancy filter scopes queries by TenantId when a tenant is current.
    /// </summary>
    public Guid? TenantId { get; set; }
    public string Name { get; set; } = null!;
    public string? Code { get; set; }
    /// <summary>
    /// Nothing here limits IsHeadquarter to a single address.
    /// </summary>
    public ICollection<InsuranceProviderAddressValueObject> Addresses { get; set; } = new List<InsuranceProviderAddressValueObject>();
    public InsuranceProviderCategoryValueObject? ProviderCategory { get; set; }
    /// <summary>
    /// The same value object type a coverage plan uses for its linked form.
    /// </summary>
    public LinkedRequirementsFormValueObject? LinkedRequirementsForm { get; set; }
    public ICollection<InsuranceProviderAdditionalInfoValueObject> AdditionalInfo { get; set; } = new List<InsuranceProviderAdditionalInfoValueObject>();
    public ICollection<InsuranceProviderLogValueObject> InsuranceProviderLogsList { get; set; } = new List<InsuranceProviderLogValueObject>();
}

/// <summary>One address of an insurance provider.</summary>
public class InsuranceProviderAddressValueObject
{
    public Guid Id { get; set; }
    public string? Country { get; set; }
    public string? City { get; set; }
    public string? Street { get; set; }
    public string? PostalCode { get; set; }
    public bool IsHeadquarter { get; set; }
    public string? Directions { get; set; }
}

/// <summary>The provider category of an insurance provider: its id and name.</summary>
public class InsuranceProviderCategoryValueObject
{
    public Guid? ProviderCategoryId { get; set; }
    public string? ProviderCategoryName { get; set; }
}

/// <summary>One additional info entry of an insurance provider: its type name is the entry's key.</summary>
public class InsuranceProviderAdditionalInfoValueObject
{
    /// <summary>
    /// Obligatoriness uses the same enum type as AdditionalInfoTypeEntity's per-record fields.
    /// </summary>
    public Guid Id { get; set; }
    public Guid InsuranceProviderId { get; set; }
    public string InsuranceProviderCode { get; set; } = null!;
    public Guid AdditionalInfoTypeId { get; set; }
    public string AdditionalInfoTypeName { get; set; } = null!;
    public string AdditionalInfoValue { get; set; } = null!;
    public ObligatorinessEnum Obligatoriness { get; set; }
}

public class InsuranceProviderLogValueObject
{
    public Guid Id { get; set; }
    public Guid InsuranceProviderId { get; set; }
    public string? InsuranceProviderCode { get; set; }
    public string InsuranceProviderName { get; set; } = null!;
    /// <summary>
    /// LogAction is a raw byte rather than an enum type, and CreatorId a non-nullable Guid.
    /// </summary>
    public byte LogAction { get; set; }
    public Guid CreatorId { get; set; }
}
