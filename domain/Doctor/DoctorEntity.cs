/*
 * Models a doctor as a tenant-scoped aggregate with an optional user id and code, a practice
 * system record and an address held as single value objects, and collections of additional info
 * entries, specialties and user links. Each child row carries DoctorId, and specialty and user
 * rows copy their target's name beside its id. IDoctorRepository's two updates take args shaped
 * like the record and the address.
 */
using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.Doctor;

public class DoctorEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    /// <summary>
    /// ABP's multi-tenancy filter scopes queries by TenantId when a tenant is current; null marks a
    /// host-side row.
    /// </summary>
    public Guid? TenantId { get; set; }
    public Guid? UserId { get; set; }
    public string? Code { get; set; }
    public string? Password { get; set; }
    /// <summary>
    /// Both single value objects start as empty instances, so they are never null on a new doctor,
    /// only filled with nulls.
    /// </summary>
    public DoctorAdditionalInfoValueObject DoctorAdditionalInfoValueObject { get; set; } = new();
    public DoctorAddressValueObject DoctorAddressValueObject { get; set; } = new();
    /// <summary>
    /// Collections start empty, not null.
    /// </summary>
    public ICollection<DoctorAdditionalInfoItemValueObject> AdditionalInfo { get; set; } = new List<DoctorAdditionalInfoItemValueObject>();
    public ICollection<DoctorSpecialtyValueObject> Specialties { get; set; } = new List<DoctorSpecialtyValueObject>();
    public ICollection<DoctorPritavikUserValueObject> PritavikUsers { get; set; } = new List<DoctorPritavikUserValueObject>();
}

/// <summary>The doctor's record from the practice system, replaced as a whole.</summary>
public class DoctorAdditionalInfoValueObject
{
    /// <summary>
    /// Dates, flags and statuses are all plain strings, so no format or range is checked here.
    /// </summary>
    public string? CreatedfromHCP { get; set; }
    public string? Ecsstatus { get; set; }
    public string? Ecstransferdate { get; set; }
    public string? Empolderlocation { get; set; }
    public string? Empolderupdatedate { get; set; }
    public string? Empusername { get; set; }
    public string? EMPLastUpdateDateTime { get; set; }
    public string? Empreference { get; set; }
    public string? Isorganization { get; set; }
    public string? ISREG { get; set; }
    public string? NHSDisplayName { get; set; }
    public string? Tcsstatus { get; set; }
    public string? Tcstransferdate { get; set; }
    public string? PracticeStupId { get; set; }
    public string? PracticeGDSlastupdateddate { get; set; }
    public string? PracticeWhenActioned { get; set; }
    public string? TransferOutStatus { get; set; }
    public string? Validationstatus { get; set; }
    public string? Webrecstatus { get; set; }
    public string? Webrectransferdate { get; set; }
    public string? Customtitle { get; set; }
    public string? PracticeOrdertype { get; set; }
}

public class DoctorAddressValueObject
{
    public string? AddressLine1 { get; set; }
    public string? AddressLine2 { get; set; }
    public string? City { get; set; }
    public string? County { get; set; }
    public string? Country { get; set; }
    public string? PostCode { get; set; }
}

/// <summary>One additional info entry of a doctor.</summary>
public class DoctorAdditionalInfoItemValueObject
{
    /// <summary>
    /// Obligatoriness has the same enum type as AdditionalInfoTypeEntity's DoctorObligatoriness.
    /// </summary>
    public Guid Id { get; set; }
    public Guid DoctorId { get; set; }
    public Guid AdditionalInfoTypeId { get; set; }
    public string AdditionalInfoTypeName { get; set; } = null!;
    public string AdditionalInfoValue { get; set; } = null!;
    public ObligatorinessEnum Obligatoriness { get; set; }
}

/// <summary>
/// Keeps both SpecialtyId and the Specialty name.
/// </summary>
public class DoctorSpecialtyValueObject
{
    public Guid Id { get; set; }
    public Guid DoctorId { get; set; }
    public Guid SpecialtyId { get; set; }
    public string Specialty { get; set; } = null!;
}

/// <summary>
/// Keeps the linked user's id and name.
/// </summary>
public class DoctorPritavikUserValueObject
{
    public Guid Id { get; set; }
    public Guid DoctorId { get; set; }
    public Guid PritavikUserId { get; set; }
    public string PritavikUserName { get; set; } = null!;
}
