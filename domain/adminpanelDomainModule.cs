using Volo.Abp.Modularity;

namespace gardenor.lims.adminpanel;

/// <summary>The domain layer's module; the EF Core module depends on it.</summary>
public class adminpanelDomainModule : AbpModule
{
}
