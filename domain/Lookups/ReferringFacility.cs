using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.ReferringFacility;

public class ReferringFacilityEntity : FullAuditedAggregateRoot<Guid>
{
    public string Name { get; set; } = null!;
    public string Address { get; set; } = null!;
    public bool IsActive { get; set; }
}

public interface IReferringFacilityRepository : IRepository<ReferringFacilityEntity, Guid>
{
}
