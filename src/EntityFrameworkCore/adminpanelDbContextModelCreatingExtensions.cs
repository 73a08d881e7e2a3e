/*
 * Holds the admin panel's own model setup, called at the start of the context's OnModelCreating.
 * It adds a database sequence named CodeSequence, marks the value-object and child types as owned,
 * and then applies every IEntityTypeConfiguration class found in the context's assembly. Owned
 * types are declared before those configurations run, so a navigation to one of them is mapped
 * inside its owner rather than as a standalone entity type.
 */
using gardenor.lims.adminpanel.AdditionalInfo;
using gardenor.lims.adminpanel.AdditionalInfoType;
using gardenor.lims.adminpanel.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using gardenor.lims.adminpanel.City;
using gardenor.lims.adminpanel.Country;
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.CoveragePlanService;
using gardenor.lims.adminpanel.Currency;
using gardenor.lims.adminpanel.Doctor;
using gardenor.lims.adminpanel.PritavikUser;
using gardenor.lims.adminpanel.InsuranceProvider;
using gardenor.lims.adminpanel.MainPriceList;
using gardenor.lims.adminpanel.MainPriceListService;
using gardenor.lims.adminpanel.Organization;
using gardenor.lims.adminpanel.Patient;
using gardenor.lims.adminpanel.Phlebotomist;
using gardenor.lims.adminpanel.Region;
using gardenor.lims.adminpanel.Service;
using gardenor.lims.adminpanel.State;
using gardenor.lims.adminpanel.Tag;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

public static class adminpanelDbContextModelCreatingExtensions
{
    public static void ConfigureAdminPanel(
        this ModelBuilder builder)
    {
        // Check.NotNull throws ArgumentNullException when builder is null, before anything is
        // added to the model.
        Check.NotNull(builder, nameof(builder));
        // Values drawn from CodeSequence run 1000, 1001, 1002 and so on, one per request to the
        // database sequence.
        builder.AddCodeSequence();

        builder.Owned<StateCountryValueObject>();

        builder.Owned<CityCountryValueObject>();
        builder.Owned<CityStateValueObject>();

        builder.Owned<RegionCountryValueObject>();
        builder.Owned<RegionStateValueObject>();
        builder.Owned<RegionCityValueObject>();

        // BranchTestingUnitEntity and BranchHISLocationsEntity are registered as owned despite
        // their names, so they exist only inside the owning entity and cannot be queried or saved
        // on their own.
        builder.Owned<BranchTestingUnitEntity>();
        builder.Owned<BranchTestingUnitUserValueObject>();
        builder.Owned<BranchAdditionalInfoValueObject>();
        builder.Owned<BranchHISLocationsEntity>();
        builder.Owned<BranchWorkingTimeValueObject>();

        builder.Owned<BranchUserValueObject>();
        builder.Owned<BranchRegionValueObject>();
        builder.Owned<BrancheDefaultInsuranceProviderValueObject>();
        builder.Owned<BrancheDefaultCoveragePlanValueObject>();

        builder.Owned<PritavikUserBranchAuthorityRoleValueObject>();
        builder.Owned<PritavikUserAdditionalInfoValueObject>();

        builder.Owned<PatientAdditionalInfoValueObject>();
        builder.Owned<PatientAddressValueObject>();
        builder.Owned<PatientTitleValueObject>();

        builder.Owned<DoctorAdditionalInfoValueObject>();
        builder.Owned<DoctorAddressValueObject>();
        builder.Owned<DoctorPritavikUserValueObject>();
        builder.Owned<DoctorSpecialtyValueObject>();

        builder.Owned<AdditionalInfoTypeValueObject>();

        builder.Owned<OrganizationAddressValueObject>();

        builder.Owned<InsuranceProviderAddressValueObject>();
        builder.Owned<InsuranceProviderAdditionalInfoValueObject>();
        builder.Owned<InsuranceProviderCategoryValueObject>();
        builder.Owned<InsuranceProviderLogValueObject>();

        builder.Owned<MainPriceListLogValueObject>();
        builder.Owned<MainPriceListValueObject>();
        builder.Owned<MainPriceListServiceValueObject>();

        builder.Owned<CoveragePlanCurrencyValueObject>();
        builder.Owned<CoveragePlanInsuranceProviderValueObject>();
        builder.Owned<CoveragePlanPriceListValueObject>();
        builder.Owned<CoveragePlanBranchValueObject>();
        builder.Owned<CoveragePlanLogValueObject>();

        builder.Owned<CoveragePlanValueObject>();
        builder.Owned<CoveragePlanServiceValueObject>();
        builder.Owned<CoveragePlanMainPriceListValueObject>();

        builder.Owned<ServiceQuestionsValueObject>();
        builder.Owned<ServiceChildServiceValueObject>();

        // Scans the context's assembly for IEntityTypeConfiguration implementations and applies
        // each one to this builder.
        builder.ApplyConfigurationsFromAssembly(typeof(adminpanelDbContext).Assembly);
        
    }

    /// <summary>
    /// Adds CodeSequence as a long sequence starting at 1000 with step 1 unless a sequence of that
    /// name is already in the model, in which case the existing definition keeps its start and
    /// step; a second call therefore changes nothing.
    /// </summary>
    public static void AddCodeSequence(this ModelBuilder b)
    {
        if (!SequenceExists(b))
            b.HasSequence<long>("CodeSequence").StartsAt(1000).IncrementsBy(1);
    }
    private static bool SequenceExists(
         this ModelBuilder modelBuilder)
    {
        // Matches on name only, so a CodeSequence defined in any schema counts as present.
        return modelBuilder.Model.GetSequences().Any(s => s.Name == "CodeSequence");
    }

}
