// Stand-ins for the ABP module packages whose EF Core parts this project's context includes and
// that no registry here serves. Each gives its module and its Configure* call; none maps a table.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.PermissionManagement.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpPermissionManagementEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class PermissionManagementModelBuilderExtensions
    {
        /// <summary>
        /// Maps nothing here; ABP's ConfigurePermissionManagement adds the tables of permission
        /// grants.
        /// </summary>
        public static void ConfigurePermissionManagement(this ModelBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.SettingManagement.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpSettingManagementEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class SettingManagementModelBuilderExtensions
    {
        public static void ConfigureSettingManagement(this ModelBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.BackgroundJobs.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpBackgroundJobsEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class BackgroundJobsModelBuilderExtensions
    {
        public static void ConfigureBackgroundJobs(this ModelBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.AuditLogging.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpAuditLoggingEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class AuditLoggingModelBuilderExtensions
    {
        public static void ConfigureAuditLogging(this ModelBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.OpenIddict.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpOpenIddictEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class OpenIddictModelBuilderExtensions
    {
        /// <summary>
        /// Maps nothing here; ABP's ConfigureOpenIddict adds the tables of applications,
        /// authorizations, scopes and tokens.
        /// </summary>
        public static void ConfigureOpenIddict(this ModelBuilder builder)
        {
        }
    }
}

namespace Volo.Abp.FeatureManagement.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpFeatureManagementEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class FeatureManagementModelBuilderExtensions
    {
        public static void ConfigureFeatureManagement(this ModelBuilder builder)
        {
        }
    }
}

// The context imports this namespace without using anything from it.
namespace Volo.Abp.Users.EntityFrameworkCore
{
    internal static class NamespaceMarker
    {
    }
}
