/*
 * Maps the admin panel's entities and the tables of the ABP modules it uses into one EF Core
 * model, so a single database and one set of migrations hold them all. The identity and tenant
 * management interfaces are implemented and replaced, and the outbox and inbox interfaces are
 * backed by the two event record sets. OnModelCreating applies the admin panel's own configuration
 * first, then ABP's base setup, then each module's table mappings. The schema migrator resolves
 * this context per scope and the design-time factory builds it directly, both from this one model.
 */
using gardenor.lims.adminpanel.AdditionalInfo;
using gardenor.lims.adminpanel.AdditionalInfoType;
using gardenor.lims.adminpanel.Announcement;
using gardenor.lims.adminpanel.Branch;
using gardenor.lims.adminpanel.Branch.TestingUnit;
using gardenor.lims.adminpanel.City;
using gardenor.lims.adminpanel.Country;
using gardenor.lims.adminpanel.CoveragePlan;
using gardenor.lims.adminpanel.CoveragePlanService;
using gardenor.lims.adminpanel.Currency;
using gardenor.lims.adminpanel.Doctor;
using gardenor.lims.adminpanel.EnumEntity;
using gardenor.lims.adminpanel.PritavikUser;
using gardenor.lims.adminpanel.IdentityType;
using gardenor.lims.adminpanel.InsuranceProvider;
using gardenor.lims.adminpanel.LocalizationText;
using gardenor.lims.adminpanel.MainPriceList;
using gardenor.lims.adminpanel.MainPriceListService;
using gardenor.lims.adminpanel.Nationality;
using gardenor.lims.adminpanel.Organization;
using gardenor.lims.adminpanel.Patient;
using gardenor.lims.adminpanel.PatientLocation;
using gardenor.lims.adminpanel.Phlebotomist;
using gardenor.lims.adminpanel.ProviderCategory;
using gardenor.lims.adminpanel.Region;
using gardenor.lims.adminpanel.RefundReason;
using gardenor.lims.adminpanel.ReferringFacility;
using gardenor.lims.adminpanel.Specialty;
using gardenor.lims.adminpanel.State;
using gardenor.lims.adminpanel.Tag;
using gardenor.lims.adminpanel.Title;
using gardenor.lims.filemanagement.EntityFrameworkCore;
using gardenor.lims.questionnaire.EntityFrameworkCore;
using gardenor.lims.adminpanel.Service;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.AuditLogging.EntityFrameworkCore;
using Volo.Abp.BackgroundJobs.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EntityFrameworkCore.DistributedEvents;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.Identity;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.OpenIddict.EntityFrameworkCore;
using Volo.Abp.PermissionManagement.EntityFrameworkCore;
using Volo.Abp.SettingManagement.EntityFrameworkCore;
using Volo.Abp.TenantManagement;
using Volo.Abp.TenantManagement.EntityFrameworkCore;
using Volo.Abp.Users.EntityFrameworkCore;
using Volo.Abp.FeatureManagement.EntityFrameworkCore;
using AbpExt.TenantIdentityClientConfig.EntityFrameworkCore;
using AbpExt.BranchAuthorityManagement.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

/// <summary>
/// The attributes make ABP hand this context to code that asks for the identity or tenant
/// management context, and make it read the connection string named Default; under ABP
/// multi-tenancy a tenant's own Default string is used in its place when one is set.
/// </summary>
[ReplaceDbContext(typeof(IIdentityDbContext))]
[ReplaceDbContext(typeof(ITenantManagementDbContext))]
[ConnectionStringName("Default")]
public class adminpanelDbContext :
    AbpDbContext<adminpanelDbContext>,
    IIdentityDbContext,
    ITenantManagementDbContext,
    IHasEventOutbox,
    IHasEventInbox
{
    public DbSet<AnnouncementEntity> Announcements { get; set; }

    /* Add DbSet properties for your Aggregate Roots / Entities here. */

    #region Entities from the modules

    /* Notice: We only implemented IIdentityDbContext and ITenantManagementDbContext
     * and replaced them for this DbContext. This allows you to perform JOIN
     * queries for the entities of these modules over the repositories easily. You
     * typically don't need that for other modules. But, if you need, you can
     * implement the DbContext interface of the needed module and use ReplaceDbContext
     * attribute just like IIdentityDbContext and ITenantManagementDbContext.
     *
     * More info: Replacing a DbContext of a module ensures that the related module
     * uses this DbContext on runtime. Otherwise, it will use its own DbContext class.
     */

    //Identity
    public DbSet<IdentityUser> Users { get; set; }
    /// <summary>
    /// Together with Users, these sets are the members IIdentityDbContext declares, so dropping or
    /// renaming any of them stops the class from implementing that interface.
    /// </summary>
    public DbSet<IdentityRole> Roles { get; set; }
    public DbSet<IdentityClaimType> ClaimTypes { get; set; }
    public DbSet<OrganizationUnit> OrganizationUnits { get; set; }
    public DbSet<IdentitySecurityLog> SecurityLogs { get; set; }
    public DbSet<IdentityLinkUser> LinkUsers { get; set; }
    public DbSet<IdentityUserDelegation> UserDelegations { get; set; }
    public DbSet<IdentitySession> Sessions { get; set; }

    // Tenant Management
    public DbSet<Tenant> Tenants { get; set; }
    /// <summary>
    /// With Tenants, this set fills the ITenantManagementDbContext contract.
    /// </summary>
    public DbSet<TenantConnectionString> TenantConnectionStrings { get; set; }

    #endregion

    /// <summary>
    /// These two sets back IHasEventOutbox and IHasEventInbox so ABP's distributed events can be
    /// stored through this context; their tables come from ConfigureEventOutbox and
    /// ConfigureEventInbox in OnModelCreating.
    /// </summary>
    public DbSet<OutgoingEventRecord> OutgoingEvents { get; set; }
    public DbSet<IncomingEventRecord> IncomingEvents { get; set; }

    /* Enum Entity */
    public DbSet<ObligatorinessEnumEntity> ObligatorinessEnums { get; set; }
    public DbSet<ServiceTypeEnumEntity> ServiceTypeEnums { get; set; }
    public DbSet<OrganizationTypeEnumEntity> OrganizationTypeEnums { get; set; }
    public DbSet<InsuranceStatusEnumEntity> InsuranceStatusEnums { get; set; }
    public DbSet<MainPriceListLogActionEnumEntity> MainPriceListLogActionEnums { get; set; }
    public DbSet<PriorityEnumEntity> PriorityEnums { get; set; }
    public DbSet<PaymentTypeEnumEntity> PaymentTypeEnums { get; set; }
    public DbSet<BloodGroupEnumEntity> BloodGroupEnums { get; set; }
    public DbSet<GenderEnumEntity> GenderEnums { get; set; }
    public DbSet<FinancialDisclosureTypeEnumEntity> FinancialDisclosureTypeEnums { get; set; }
    public DbSet<CoveragePlanLogActionEnumEntity> CoveragePlanLogActionEnums { get; set; }
    public DbSet<CoveragePlanMainPriceListTypeEnumEntity> CoveragePlanMainPriceListTypeEnums { get; set; }
    public DbSet<LogTypeEnumEntity> LogTypeEnums { get; set; }
    public DbSet<InsuranceProviderLogActionEnumEntity> InsuranceProviderLogActionEnums { get; set; }
    /// <summary>
    /// These three property names are singular, unlike most sets above; EF Core takes default table
    /// names from DbSet property names, so renaming one renames its table in the next migration
    /// unless a configuration class sets the name.
    /// </summary>
    public DbSet<PatientClassEnumEntity> PatientClassEnum { get; set; }
    public DbSet<DocumentTypeEnumEntity> DocumentTypeEnum { get; set; }
    public DbSet<DateFormatEnumEntity> DateFormatEnum { get; set; }
    /* Country */
    public DbSet<CountryEntity> Countries { get; set; }

    /* State */
    public DbSet<StateEntity> States { get; set; }

    /* City */
    public DbSet<CityEntity> Cities { get; set; }

    /* Region */
    public DbSet<RegionEntity> Regions { get; set; }

    /* AdditionalInfoType */
    public DbSet<AdditionalInfoTypeEntity> AdditionalInfoTypes { get; set; }

    /* AdditionalInfo */
    public DbSet<AdditionalInfoEntity> AdditionalInfo { get; set; }

    /* Branch */
    public DbSet<BranchEntity> Branches { get; set; }

    /* PritavikUser */
    public DbSet<PritavikUserEntity> PritavikUsers { get; set; }

    /* Patient */
    public DbSet<PatientEntity> Patients { get; set; }

    /* Doctor*/
    public DbSet<DoctorEntity> Doctors { get; set; }

    /* Phlebotomist*/
    public DbSet<PhlebotomistEntity> Phlebotomists { get; set; }

    /* Tag */
    public DbSet<TagEntity> Tags { get; set; }

    /* Organization */
    public DbSet<OrganizationEntity> Organizations { get; set; }
    /*Service*/
    public DbSet<ServiceEntity> Services { get; set; }

    /*MainPriceList*/
    public DbSet<MainPriceListEntity> MainPriceLists { get; set; }
    /// <summary>
    /// This set maps MainPriceListServiceEntity as its own entity, while
    /// MainPriceListServiceValueObject is registered as owned in ConfigureAdminPanel; the two types
    /// are mapped separately.
    /// </summary>
    public DbSet<MainPriceListServiceEntity> MainPriceListServices { get; set; }

    /* InsuranceProvider*/
    public DbSet<InsuranceProviderEntity> InsuranceProvider { get; set; }
    /* ProviderCategory*/
    public DbSet<ProviderCategoryEntity> ProviderCategory { get; set; }

    /*Currency*/
    public DbSet<CurrencyEntity> Currencies { get; set; }

    /*CoveragePlan*/
    public DbSet<CoveragePlanEntity> CoveragePlans { get; set; }

    /*CoveragePlanService*/
    public DbSet<CoveragePlanServiceEntity> CoveragePlanServices { get; set; }

    /* Nationality*/
    public DbSet<NationalityEntity> Nationality { get; set; }

    /* IdentityType*/
    public DbSet<IdentityTypeEntity> IdentityType { get; set; }

    /*Specialty*/
    public DbSet<SpecialtyEntity> Specialties { get; set; }

    /* PatientLocation*/
    public DbSet<PatientLocationEntity> PatientLocation { get; set; }

    /* RefundReason*/
    public DbSet<RefundReasonEntity> RefundReasons { get; set; }

    /* ReferringFacility*/
    public DbSet<ReferringFacilityEntity> ReferringFacilities { get; set; }

    /* Title*/
    public DbSet<TitleEntity> Titles { get; set; }

    /* LocalizationText */
    public DbSet<LocalizationTextEntity> LocalizationTexts { get; set; }



    /// <summary>
    /// Options come from ABP's registration in the EF Core module, which applies UseNpgsql, or from
    /// the design-time factory, which builds them from the DbMigrator's appsettings.json.
    /// </summary>
    public adminpanelDbContext(DbContextOptions<adminpanelDbContext> options)
        : base(options)
    {

    }

    /// <summary>
    /// Every call below adds to the same builder, so a later call can override an earlier mapping
    /// of the same type; the admin panel's configuration goes first and the module mappings last.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Adds CodeSequence, registers the owned value-object types and applies every entity
        // configuration class in this assembly.
        builder.ConfigureAdminPanel();

        // Runs AbpDbContext's own model setup for the entity types in the model at this point.
        base.OnModelCreating(builder);

        /* Include modules to your migration db context */
        builder.ConfigurePermissionManagement();
        // Each Configure call maps one ABP module's tables into this model, so those tables are
        // created by this context's migrations rather than by a separate context.
        builder.ConfigureSettingManagement();
        builder.ConfigureBackgroundJobs();
        builder.ConfigureAuditLogging();
        // Mapping identity and tenant management here gives the Users, Roles, Tenants and related
        // sets above their tables.
        builder.ConfigureIdentity();
        builder.ConfigureOpenIddict();
        builder.ConfigureFeatureManagement();
        builder.ConfigureTenantManagement();

        // The questionnaire and file management modules' tables also go into this database and its
        // migrations.
        builder.Configurequestionnaire();
        builder.Configurefilemanagement();

        // Creates the table mappings behind OutgoingEvents and IncomingEvents.
        builder.ConfigureEventOutbox();
        builder.ConfigureEventInbox();

        // Mappings for the branch authority and tenant identity client configuration modules come
        // last, after all ABP module mappings.
        builder.ConfigureBranchAuthorityManagement();
        builder.ConfigureTenantIdentityClientConfig();
    }
}
