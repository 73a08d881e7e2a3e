/*
 * Repository for state entities that pushes a renamed country onto every state row referencing
 * that country. It uses one untracked, set-based update in the database instead of loading and
 * saving each state.
 */
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.State;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class StateRepository : EfCoreRepository<adminpanelDbContext, StateEntity, Guid>, IStateRepository
{
    public StateRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    private async Task<IQueryable<StateEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    public async Task UpdateStateCountryAsync(Guid id, string name)
    {
        // The query is untracked because it only feeds a set-based statement, not entities to
        // edit.
        var query = await GetEntitiesQueryableAsNoTrackingAsync();

        // Reaches every state row whose country has this id, so the new country name lands
        // everywhere it is referenced.
        var countries = query.Where(x => x.Country!.CountryId == id);

        // A separate existence query. When no state references the country, no update is issued.
        if (countries.Any())
        {
            // Executes as a single UPDATE in the database and bypasses SaveChanges, so state
            // entities already tracked in this context still show the old country name.
            await countries.ExecuteUpdateAsync(setters => setters
             .SetProperty(x => x.Country!.CountryName, name)
            );
        }
    }
}
