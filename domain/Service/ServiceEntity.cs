using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.Service;

public class ServiceEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    public Guid? TenantId { get; set; }
    public string Code { get; set; } = null!;
    public string HISCode { get; set; } = null!;
    public string Name { get; set; } = null!;
    public ServiceTypeEnum ServiceType { get; set; }
    public ICollection<ServiceQuestionsValueObject> Questions { get; set; } = new List<ServiceQuestionsValueObject>();
    public ICollection<ServiceChildServiceValueObject> ChildService { get; set; } = new List<ServiceChildServiceValueObject>();
}

public class ServiceQuestionsValueObject
{
    public Guid Id { get; set; }
    public Guid ServiceId { get; set; }
    public Guid QuestionId { get; set; }
    public string QuestionName { get; set; } = null!;
}

/// <summary>A service that is part of the parent service; ServiceId names the child.</summary>
public class ServiceChildServiceValueObject
{
    public Guid Id { get; set; }
    public Guid ParentId { get; set; }
    public Guid ServiceId { get; set; }
    public string ServiceName { get; set; } = null!;
}
