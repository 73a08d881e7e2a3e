/*
 * Gives referring facility entities, keyed by Guid, the standard EF Core repository operations and
 * adds no queries of its own.
 */
using System;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.ReferringFacility;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class ReferringFacilityRepository : EfCoreRepository<adminpanelDbContext, ReferringFacilityEntity, Guid>,
    IReferringFacilityRepository
{
    /// <summary>
    /// Hands the context provider to the base class, which uses it to reach the database.
    /// </summary>
    public ReferringFacilityRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(
        dbContextProvider)
    {
    }
}
