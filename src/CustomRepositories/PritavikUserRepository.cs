/*
 * Updates the additional-info value object of a single user row with one set-based database
 * statement. The public method starts from a no-tracking query over the user set, filters on the
 * given id and calls ExecuteUpdateAsync. That builds one UPDATE which assigns a new value object
 * filled from the args. No entity is loaded, no SaveChanges call is needed and the number of
 * affected rows is ignored, so a missing id changes nothing and raises no error.
 */
using System.Linq;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.PritavikUser;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories
{
    public class PritavikUserRepository
        : EfCoreRepository<adminpanelDbContext, PritavikUserEntity, System.Guid>, IPritavikUserRepository
    {
        public PritavikUserRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
        {
        }

        /// <summary>
        /// Gives the update a plain query source; tracking plays no part because the update runs on
        /// the database.
        /// </summary>
        private async Task<IQueryable<PritavikUserEntity>> GetEntitiesQueryableAsNoTrackingAsync()
        {
            return (await GetDbSetAsync()).AsNoTracking();
        }

        /// <summary>
        /// The value object is copied field by field from the args. A user already tracked in this
        /// context is not refreshed, so code that later reads it from the same context sees the
        /// earlier values.
        /// </summary>
        public async Task PritavikUserAdditionalInfoUpdateAsync(System.Guid id, UpdateAdditionalInfoValueObjectArgs args)
        {
            var queryable = await GetEntitiesQueryableAsNoTrackingAsync();

            await queryable.Where(d => d.Id == id)
                .ExecuteUpdateAsync(u =>
                    u.SetProperty(d => d.pritavikUserAdditionalInfoValueObject, d =>
                        new PritavikUserAdditionalInfoValueObject
                        {
                            CreatedfromHCP = args.CreatedfromHCP,
                            Ecsstatus = args.Ecsstatus,
                            Ecstransferdate = args.Ecstransferdate,
                            Empolderlocation = args.Empolderlocation,
                            Empolderupdatedate = args.Empolderupdatedate,
                            Empusername = args.Empusername,
                            EMPLastUpdateDateTime = args.EMPLastUpdateDateTime,
                            Empreference = args.Empreference,
                            Isorganization = args.Isorganization,
                            NHSDisplayName = args.NHSDisplayName,
                            Tcsstatus = args.Tcsstatus,
                            Tcstransferdate = args.Tcstransferdate,
                            PracticeStupId = args.PracticeStupId,
                            PracticeGDSlastupdateddate = args.PracticeGDSlastupdateddate,
                            PracticeWhenActioned = args.PracticeWhenActioned,
                            TransferOutStatus = args.TransferOutStatus,
                            Validationstatus = args.Validationstatus,
                            Webrecstatus = args.Webrecstatus,
                            Webrectransferdate = args.Webrectransferdate
                        }
                    )
                );
        }
    }
}
