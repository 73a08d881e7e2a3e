/*
 * Repository for insurance provider entities that adds two targeted updates on top of the standard
 * EF Core repository. Each update builds a no-tracking query from the private helper, narrows it
 * to one provider, projects into a child collection (additional info or addresses), and runs a
 * single set-based UPDATE with ExecuteUpdateAsync, so no entities are loaded or saved.
 */
using EFCore.BulkExtensions;
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.InsuranceProvider;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.InsuranceProvider;
using gardenor.lims.shared.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity;

namespace gardenor.lims.adminpanel.CustomRepositories
{
    public class InsuranceProviderRepository : EfCoreRepository<adminpanelDbContext, InsuranceProviderEntity, Guid>, IInsuranceProviderRepository
    {
        public InsuranceProviderRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
        {

        }

        public async Task UpdateInsuranceProviderAdditionalInfoAsync(Guid id,
            UpdateAdditionalInfoValueObjectArgs args)
        {
            // Issued directly as a single UPDATE of the provider's additional info entry whose key
            // (its type name) is args.Key. Entities already tracked by this context keep their old
            // values afterwards.
            await (await GetEntitiesQueryableAsNoTrackingAsync())
                .IncludeDetails()
                .Where(x => x.Id == id)
                .SelectMany(x => x.AdditionalInfo)
                .Where(p => p.AdditionalInfoTypeName == args.Key)
                .ExecuteUpdateAsync(x => x

                    .SetProperty(p => p.AdditionalInfoValue, args.Value)
                );
        }
        /// <summary>
        /// Changes only the address whose Id matches args.AddressId under provider args.Id. If
        /// nothing matches, no rows change and no error is raised. All six columns take the args
        /// values exactly as given, so a null in args is written as null.
        /// </summary>
        public async Task UpdateInsuranceProviderAddressAsync(UpdateInsuranceProviderAdressArgs args)
        {
            await (await GetEntitiesQueryableAsNoTrackingAsync())
                .IncludeDetails()
                .Where(x => x.Id == args.Id)
                .SelectMany(x => x.Addresses)
                .Where(y => y.Id == args.AddressId)

                .ExecuteUpdateAsync(x => x

                    .SetProperty(p => p.Country, args.Country)
                    .SetProperty(p => p.City, args.City)
                    .SetProperty(p => p.Street, args.Street)
                    .SetProperty(p => p.PostalCode, args.PostalCode)
                    .SetProperty(p => p.IsHeadquarter, args.IsHeadquarter)
                    .SetProperty(p => p.Directions, args.Directions)
                );
        }



        /// <summary>
        /// No-tracking is enough here because ExecuteUpdateAsync translates the query to SQL and
        /// never materializes entities for the change tracker.
        /// </summary>
        private async Task<IQueryable<InsuranceProviderEntity>> GetEntitiesQueryableAsNoTrackingAsync()
        {
            return (await GetDbSetAsync()).AsNoTracking();
        }

    }
}
