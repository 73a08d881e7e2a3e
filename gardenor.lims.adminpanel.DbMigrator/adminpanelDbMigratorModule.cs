using gardenor.lims.adminpanel.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace gardenor.lims.adminpanel.DbMigrator;

[DependsOn(typeof(adminpanelEntityFrameworkCoreModule))]
public class adminpanelDbMigratorModule : AbpModule
{
}
