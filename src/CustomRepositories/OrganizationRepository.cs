/*
 * Adds one targeted update to the standard organization repository: it sets the IsMain flag on one
 * address of one organization. The update runs as a single database statement, with no entity
 * being loaded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.Args.Organization;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.Organization;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class OrganizationRepository : EfCoreRepository<adminpanelDbContext, OrganizationEntity, Guid>,
    IOrganizationRepository
{
    public OrganizationRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    private async Task<IQueryable<OrganizationEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }


    public async Task UpdateOrganizationAddressAsync(UpdateOrganizationAddressArgs args)
    {
        var queryable = 
            (await GetEntitiesQueryableAsNoTrackingAsync()).Where(x => x.Id == args.OrganizationId);
        // Narrows the query to the addresses of the given organization, then to the given address
        // id. If either id does not match, zero rows change and no error is raised.
        var updateAddressQueryable = queryable.SelectMany(t => t.Address)
            .Where(x => x.Id == args.AddressId);
        // Only the chosen address's IsMain is written. The organization's other addresses keep
        // their current flags.
        await updateAddressQueryable.ExecuteUpdateAsync(entity =>
            entity.SetProperty(t => t.IsMain, x => args.IsMain));
    }
}
