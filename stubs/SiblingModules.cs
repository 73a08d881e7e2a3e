// Plain stand-ins for the product's sibling modules (shared, questionnaire, file management, branch
// authority management, tenant identity client config), which are not in this repository: their
// modules and model calls, so that this project's code runs. None of them maps a table here.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace gardenor.lims.shared.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class sharedEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class SharedQueryableExtensions
    {
        /// <summary>
        /// Includes the details of the queried aggregates. Owned navigations always load with their
        /// owner, so the query is handed back as it is.
        /// </summary>
        public static IQueryable<T> IncludeDetails<T>(this IQueryable<T> query, bool include = true)
            where T : class
        {
            return query;
        }
    }
}

namespace gardenor.lims.shared.LIMSAppSettings
{
    internal static class NamespaceMarker
    {
    }
}

namespace gardenor.lims.shared.ValueObjects
{
    internal static class NamespaceMarker
    {
    }
}

namespace gardenor.lims.questionnaire.EntityFrameworkCore
{
    public static class QuestionnaireModelBuilderExtensions
    {
        public static void Configurequestionnaire(this ModelBuilder builder)
        {
        }
    }
}

namespace gardenor.lims.filemanagement.EntityFrameworkCore
{
    public static class FileManagementModelBuilderExtensions
    {
        public static void Configurefilemanagement(this ModelBuilder builder)
        {
        }
    }
}

namespace AbpExt.BranchAuthorityManagement.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class BranchAuthorityManagementEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class BranchAuthorityManagementModelBuilderExtensions
    {
        public static void ConfigureBranchAuthorityManagement(this ModelBuilder builder)
        {
        }
    }
}

namespace AbpExt.TenantIdentityClientConfig.EntityFrameworkCore
{
    [DependsOn(typeof(AbpEntityFrameworkCoreModule))]
    public class AbpExtTenantIdentityClientConfigEntityFrameworkCoreModule : AbpModule
    {
    }

    public static class TenantIdentityClientConfigModelBuilderExtensions
    {
        public static void ConfigureTenantIdentityClientConfig(this ModelBuilder builder)
        {
        }
    }
}
