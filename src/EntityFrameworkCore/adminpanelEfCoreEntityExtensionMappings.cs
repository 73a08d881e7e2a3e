/*
 * Registers extra EF Core columns on ABP's IdentityUser and IdentityRole after running the global
 * feature and module extension configurators; the runtime module and the design-time factory both
 * call Configure so their models agree.
 */
using System;
using Volo.Abp.Identity;
using Volo.Abp.Threading;
using Volo.Abp.ObjectExtending;

namespace gardenor.lims.adminpanel.EntityFrameworkCore;

public static class adminpanelEfCoreEntityExtensionMappings
{
    private static readonly OneTimeRunner OneTimeRunner = new OneTimeRunner();

    public static void Configure()
    {
        adminpanelGlobalFeatureConfigurator.Configure();
        adminpanelModuleExtensionConfigurator.Configure();
        
        // The mapping runs once per process, though Configure itself may be called more than once.
        OneTimeRunner.Run(() =>
        {
          ObjectExtensionManager.Instance.MapEfCoreProperty<IdentityUser, String>("Signature");
          ObjectExtensionManager.Instance.MapEfCoreProperty<IdentityUser, DateTime?>("LastLoginDate");
          ObjectExtensionManager.Instance.MapEfCoreProperty<IdentityRole, String>("ChangesOnOtherRolePermissions");
        });

    }
}
