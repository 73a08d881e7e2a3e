/*
 * Patient changes are saved with set-based updates on a filtered query rather than by loading and
 * saving entities. Each public method starts from the same untracked query. It filters by a
 * patient id or by the id of a copied lookup value, then rewrites one embedded value object on
 * every matching row. The lookup methods copy a renamed nationality, identity type or title onto
 * all patients that reference it.
 */
using gardenor.lims.adminpanel.Args.AdditionalInfo;
using gardenor.lims.adminpanel.Args.PatientArgs;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.adminpanel.Patient;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories;
public class PatientRepository : EfCoreRepository<adminpanelDbContext, PatientEntity, System.Guid>, IPatientRepository
{
    public PatientRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    /// <summary>
    /// Tracking is switched off because rows are changed by the update calls below, not through
    /// entities held in the context.
    /// </summary>
    private async Task<IQueryable<PatientEntity>> GetEntitiesQueryableAsNoTrackingAsync()
    {
        return (await GetDbSetAsync()).AsNoTracking();
    }

    public async Task UpdatePatientAdditionalInfoAsync(Guid id, UpdateAdditionalInfoValueObjectArgs args)
    {
        // The value object is replaced whole, so all four fields take whatever args carries, nulls
        // included; to change one field the caller must pass the current values of the others.
        await (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(p => p.Id == id)
            .UpdateAsync(p => new PatientEntity
            {
                PatientAdditionalInfoValueObject = new PatientAdditionalInfoValueObject
                {
                    UrinDrug = args.UrinDrug,
                    FingerPrint = args.FingerPrint,
                    Document = args.Document,
                    Signature = args.Signature
                }
            });
    }
    public async Task UpdatePatientAddressAsync(UpdatePatientAdressArgs args)
    {
        // Keyed by args.Id; all twelve address fields are overwritten together, and an id with no
        // patient matches no rows.
        await (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(p => p.Id == args.Id)
            .UpdateAsync(p => new PatientEntity
            {
                Address = new PatientAddressValueObject
                {                    
                   AddressLine1 = args.AddressLine1,
                   AddressLine2 = args.AddressLine2,
                   Block = args.Block,
                   BuildingName = args.BuildingName,  
                   CityCode = args.CityCode, 
                   CountryDialingCode  = args.CountryDialingCode,
                   HouseNumber = args.HouseNumber,
                   PostalCode = args.PostalCode,
                   Road = args.Road,
                   State = args.State,
                   Floor = args.Floor,
                   Unit = args.Unit
                }
            });
    }

    public async Task UpdatePatientNationalityAsync(Guid nationalityId, string name)
    {
        // The filter is on the stored nationality id, so one call can change many patients:
        // renaming nationality X to "Y" writes Id X and Name "Y" on every patient whose
        // Nationality.Id is X.
        await (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(p => p.Nationality.Id == nationalityId)
            .UpdateAsync(p => new PatientEntity
            {
                Nationality = new PatientNationalityValueObject
                {
                    Id = nationalityId,
                    Name = name
                }
            });
    }
    public async Task UpdatePatientIdentityTypeAsync(Guid identityTypeId, string identityTypeName)
    {
        // Same copy-on-rename as for nationality, applied to the embedded identity type.
        await (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(p => p.IdentityType.Id == identityTypeId)
            .UpdateAsync(p => new PatientEntity
            {
                IdentityType = new PatientIdentityTypeValueObject
                {
                    Id = identityTypeId,
                    Name = identityTypeName
                }
            });
    }
    public async Task UpdatePatientTitleAsync(Guid titleId, string titleName)
    {
        // Same copy-on-rename again, for the embedded title.
        await (await GetEntitiesQueryableAsNoTrackingAsync())
            .Where(p => p.Title.Id == titleId)
            .UpdateAsync(p => new PatientEntity
            {
                Title = new PatientTitleValueObject
                {
                    Id = titleId,
                    Name = titleName
                }
            });
    }
}
