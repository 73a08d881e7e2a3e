/*
 * Extends ABP's generic branch repository with three query builders and two updates. The builders
 * return IQueryable<T>, so callers add paging or projection before it runs; the child builders
 * take a branchId and an optional name, default null.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using Volo.Abp.Domain.Repositories;

namespace gardenor.lims.adminpanel.Branch;

public interface IBranchRepository : IRepository<BranchEntity, Guid>
{
    Task<IQueryable<BranchEntity>> CreateFilteredQueryAsync(BranchCreateFilteredQueryArgs args);

    Task<IQueryable<BranchHISLocationsEntity>> CreateHISLocationsFilteredQueryAsync(Guid branchId, string? name = null);

    Task<IQueryable<BranchTestingUnitEntity>> CreateTestingUnitsFilteredQueryAsync(Guid branchId, string? name = null);

    Task UpdateBranchAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args);

    Task UpdateBranchRegionAsync(UpdateBranchRegionArgs args);
}
