using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;

namespace gardenor.lims.adminpanel.AdditionalInfo;

/// <summary>A value of an additional info type, given to the entity that EntityType and EntityTypeId name.</summary>
public class AdditionalInfoEntity : FullAuditedAggregateRoot<Guid>
{
    public string AdditionalInfoValue { get; set; } = null!;
    public string EntityType { get; set; } = null!;
    public Guid EntityTypeId { get; set; }
    public AdditionalInfoTypeValueObject? AdditionalInfoType { get; set; }
}

public class AdditionalInfoTypeValueObject
{
    public Guid AdditionalInfoTypeId { get; set; }
    public string? AdditionalInfoTypeName { get; set; }
    public ObligatorinessEnum Obligatoriness { get; set; }
}
