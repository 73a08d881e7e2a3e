/*
 * Models a branch as a tenant-scoped aggregate that owns its regions, additional info, HIS
 * locations, working times, users, coverage plans and testing units, with an optional default
 * insurance provider and coverage plan. Most child rows carry the parent's BranchId, and several
 * also copy its BranchCode, so each row names its branch on its own. Names of users, plans and
 * providers are stored as copies beside their ids. Testing units nest one level deeper, each
 * owning its own user rows keyed by TestingUnitId.
 */
using gardenor.lims.adminpanel.Branch.TestingUnit;
using gardenor.lims.adminpanel.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace gardenor.lims.adminpanel.Branch
{
    /// <summary>
    /// ABP's multi-tenancy filter scopes queries by TenantId when a tenant is current; a null
    /// TenantId marks a host-side row.
    /// </summary>
    public class BranchEntity : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        public string BranchCode { get; set; } = null!;
        public string Name { get; set; } = null!;
        public long ValueGenerated { get; set; }
        /// <summary>
        /// Each collection starts as an empty list, so a new branch has no null collections to
        /// guard against.
        /// </summary>
        public ICollection<BranchRegionValueObject> Region { get; set; } = new List<BranchRegionValueObject>();
        /// <summary>
        /// Both defaults are optional, and even when present their ids are nullable.
        /// </summary>
        public BrancheDefaultInsuranceProviderValueObject? InsuranceProvider { get; set; }
        public BrancheDefaultCoveragePlanValueObject? CoveragePlan { get; set; }
        public ICollection<BranchAdditionalInfoValueObject> AdditionalInfo { get; set; } = new List<BranchAdditionalInfoValueObject>();
        public ICollection<BranchHISLocationsEntity> HISLocations { get; set; } = new List<BranchHISLocationsEntity>();
        public ICollection<BranchWorkingTimeValueObject> WorkingTimes { get; set; } = new List<BranchWorkingTimeValueObject>();
        public ICollection<BranchUserValueObject> BranchUsers { get; set; } = new List<BranchUserValueObject>();
        public ICollection<BranchCoveragePlanValueObject> CoveragePlans { get; set; } = new List<BranchCoveragePlanValueObject>();
        public ICollection<BranchTestingUnitEntity> TestingUnits { get; set; } = new List<BranchTestingUnitEntity>();
    }

    /// <summary>A state and city entry of a branch.</summary>
    public class BranchRegionValueObject
    {
        public Guid Id { get; set; }
        public string? Name { get; set; }
        public string? CityName { get; set; }
    }

    public class BrancheDefaultInsuranceProviderValueObject
    {
        public Guid? InsuranceProviderId { get; set; }
        public string? InsuranceProviderName { get; set; }
    }

    public class BrancheDefaultCoveragePlanValueObject
    {
        public Guid? CoveragePlanId { get; set; }
        public string? CovreagePlanName { get; set; }
    }

    /// <summary>One additional info entry of a branch: its type name is the entry's key.</summary>
    public class BranchAdditionalInfoValueObject
    {
        /// <summary>
        /// Obligatoriness has the same enum type as AdditionalInfoTypeEntity's
        /// BranchObligatoriness.
        /// </summary>
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public string BranchCode { get; set; } = null!;
        public Guid AdditionalInfoTypeId { get; set; }
        public string AdditionalInfoTypeName { get; set; } = null!;
        public string AdditionalInfoValue { get; set; } = null!;
        public ObligatorinessEnum Obligatoriness { get; set; }
    }

    public class BranchHISLocationsEntity
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public string HISLocationName { get; set; } = null!;
    }

    /// <summary>
    /// Nothing here keeps Start before End or limits a branch to one entry per Day.
    /// </summary>
    public class BranchWorkingTimeValueObject
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public string BranchCode { get; set; } = null!;
        public DayOfWeek Day { get; set; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class BranchUserValueObject
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public string BranchCode { get; set; } = null!;
        public Guid UserId { get; set; }
        public string UserName { get; set; } = null!;
    }

    /// <summary>
    /// Carries both the plan's and its provider's id and name, so one row describes the pair.
    /// </summary>
    public class BranchCoveragePlanValueObject
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public Guid CoveragePlanId { get; set; }
        public string CoveragePlanName { get; set; } = null!;
        public Guid InsuranceProviderId { get; set; }
        public string InsuranceProviderName { get; set; } = null!;
    }
}

namespace gardenor.lims.adminpanel.Branch.TestingUnit
{
    /// <summary>
    /// IBranchRepository.CreateTestingUnitsFilteredQueryAsync returns a query over these units,
    /// given a branchId.
    /// </summary>
    public class BranchTestingUnitEntity
    {
        public Guid Id { get; set; }
        public Guid BranchId { get; set; }
        public string Name { get; set; } = null!;
        public ICollection<BranchTestingUnitUserValueObject> TestingUnitUsers { get; set; } = new List<BranchTestingUnitUserValueObject>();
    }

    public class BranchTestingUnitUserValueObject
    {
        public Guid Id { get; set; }
        public Guid TestingUnitId { get; set; }
        public Guid UserId { get; set; }
        public string UserName { get; set; } = null!;
    }
}
