using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.Patient;

public class PatientEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public Guid? UserId { get; set; }
    public int? LisPatientId { get; set; }
    public string? Code { get; set; }
    public string GivenName { get; set; } = null!;
    public string? Password { get; set; }
    public DateTime DateOfBirth { get; set; }
    public byte BloodGroup { get; set; }
    public byte Gender { get; set; }
    public PatientAddressValueObject? Address { get; set; }
    public PatientNationalityValueObject? Nationality { get; set; }
    public PatientIdentityTypeValueObject? IdentityType { get; set; }
    public PatientTitleValueObject? Title { get; set; }
    public PatientAdditionalInfoValueObject? PatientAdditionalInfoValueObject { get; set; }
    public ICollection<PatientAdditionalInfoItemValueObject> AdditionalInfo { get; set; } = new List<PatientAdditionalInfoItemValueObject>();
}

/// <summary>The patient's documents and test details, replaced as a whole.</summary>
public class PatientAdditionalInfoValueObject
{
    public string? UrinDrug { get; set; }
    public string? FingerPrint { get; set; }
    public string? Document { get; set; }
    public string? Signature { get; set; }
}

/// <summary>One additional info entry of a patient.</summary>
public class PatientAdditionalInfoItemValueObject
{
    public Guid Id { get; set; }
    public Guid PatientId { get; set; }
    public Guid AdditionalInfoTypeId { get; set; }
    public string AdditionalInfoTypeName { get; set; } = null!;
    public string AdditionalInfoValue { get; set; } = null!;
    public ObligatorinessEnum Obligatoriness { get; set; }
}

public class PatientAddressValueObject
{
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

/// <summary>A copy of the patient's nationality: its id and name.</summary>
public class PatientNationalityValueObject
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
}

public class PatientIdentityTypeValueObject
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
}

public class PatientTitleValueObject
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
}
