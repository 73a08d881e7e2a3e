/*
 * Registers the admin panel's EF Core layer as an ABP module on top of the listed modules and
 * PostgreSQL. Before services are configured it sets up the extra entity property mappings and the
 * Npgsql legacy timestamp switch; it then registers the context with default repositories and
 * makes Npgsql the provider.
 */
using System;
using gardenor.lims.shared.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AuditLogging.EntityFrameworkCore;
using Volo.Abp.BackgroundJobs.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.OpenIddict.EntityFrameworkCore;
using Volo.Abp.PermissionManagement.EntityFrameworkCore;
using Volo.Abp.SettingManagement.EntityFrameworkCore;
using Volo.Abp.TenantManagement.EntityFrameworkCore;
using Volo.Abp.FeatureManagement.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore.PostgreSql;
using AbpExt.BranchAuthorityManagement.EntityFrameworkCore;
using AbpExt.TenantIdentityClientConfig.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

[DependsOn(
    typeof(sharedEntityFrameworkCoreModule),
    typeof(adminpanelDomainModule),
    typeof(AbpIdentityEntityFrameworkCoreModule),
    typeof(AbpOpenIddictEntityFrameworkCoreModule),
    typeof(AbpPermissionManagementEntityFrameworkCoreModule),
    typeof(AbpSettingManagementEntityFrameworkCoreModule),
    typeof(AbpEntityFrameworkCorePostgreSqlModule),
    typeof(AbpBackgroundJobsEntityFrameworkCoreModule),
    typeof(AbpAuditLoggingEntityFrameworkCoreModule),
    typeof(AbpTenantManagementEntityFrameworkCoreModule),
    typeof(AbpFeatureManagementEntityFrameworkCoreModule),
    typeof(BranchAuthorityManagementEntityFrameworkCoreModule),
    typeof(AbpExtTenantIdentityClientConfigEntityFrameworkCoreModule)
    )]
public class adminpanelEntityFrameworkCoreModule : AbpModule
{
    /// <summary>
    /// PreConfigureServices runs before any module's ConfigureServices, so the property mappings
    /// are in place before a model is built from the context.
    /// </summary>
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        adminpanelEfCoreEntityExtensionMappings.Configure();
        base.PreConfigureServices(context);
        // An AppContext switch is process-wide, so it affects every Npgsql connection in the
        // process, not only this context.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
    }
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<adminpanelDbContext>(options =>
        {
            /* Remove "includeAllEntities: true" to create
             * default repositories only for aggregate roots */
            options.AddDefaultRepositories(includeAllEntities: true);
        });

        Configure<AbpDbContextOptions>(options =>
        {
            /* The main point to change your DBMS.
             * See also adminpanelDbContextFactory for EF Core tooling. */
            options.UseNpgsql();

            // Sets Npgsql again for this context alone, in addition to the default for all ABP
            // contexts above.
            options.Configure<adminpanelDbContext>(ctx => { ctx.UseNpgsql(); });
        });
    }
}
