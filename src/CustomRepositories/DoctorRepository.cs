/*
 * Writes changes to doctor rows straight to the database with set-based updates instead of loading
 * entities. Each public method builds a no-tracking query over the doctor set, narrows it to one
 * id and runs ExecuteUpdateAsync. That sends one UPDATE statement which replaces a whole value
 * object on the row with a new instance built from the args. Nothing is read back and the
 * affected-row count is discarded, so an unknown id updates zero rows without any error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.DoctorArgs;
using gardenor.lims.adminpanel.Doctor;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;

public class DoctorRepository : EfCoreRepository<adminpanelDbContext, DoctorEntity, Guid>, IDoctorRepository
{
    public DoctorRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Shared starting point for both updates. The update statement runs on the database, so no
    /// entity is created or changed in the context.
    /// </summary>
    private async Task<IQueryable<DoctorEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }
    /// <summary>
    /// ExecuteUpdateAsync does not go through SaveChanges, so the write happens at once and nothing
    /// hooked into saving runs for it. A doctor with the same id already tracked in this context
    /// keeps its old values.
    /// </summary>
    public async Task UpdateDoctorAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args)
    {
        var queryable = await GetEntitiesQueryableAsNoTrackingAsync();

        await queryable.Where(d => d.Id == id)
            .ExecuteUpdateAsync(u =>
                u.SetProperty(d => d.DoctorAdditionalInfoValueObject, d =>

                    new DoctorAdditionalInfoValueObject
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
                        ISREG = args.ISREG,
                        NHSDisplayName = args.NHSDisplayName,
                        Tcsstatus = args.Tcsstatus,
                        Tcstransferdate = args.Tcstransferdate,
                        PracticeStupId = args.PracticeStupId,
                        PracticeGDSlastupdateddate = args.PracticeGDSlastupdateddate,
                        PracticeWhenActioned = args.PracticeWhenActioned,
                        TransferOutStatus = args.TransferOutStatus,
                        Validationstatus = args.Validationstatus,
                        Webrecstatus = args.Webrecstatus,
                        Webrectransferdate = args.Webrectransferdate,
                        Customtitle = args.Customtitle,
                        PracticeOrdertype = args.PracticeOrdertype
                    }
                )
            );
    }


    /// <summary>
    /// Takes the row id from args.Id rather than a separate parameter. For example, args with Id X
    /// and City set change only the address value object of row X; other doctor columns are left as
    /// they were.
    /// </summary>
    public async Task UpdateDoctorAddressAsync(UpdateDoctorAddressArgs args)
    {
        var queryable = await GetEntitiesQueryableAsNoTrackingAsync();

        await queryable.Where(d => d.Id == args.Id)
            .ExecuteUpdateAsync(u =>
                u.SetProperty(d => d.DoctorAddressValueObject, d =>

                    new DoctorAddressValueObject
                    {
                        AddressLine1 = args.AddressLine1,
                        AddressLine2 = args.AddressLine2,
                        City = args.City,
                        County = args.County,
                        Country = args.Country,
                        PostCode = args.PostCode
                    }
                )
            );
    }
}
