namespace gardenor.lims.adminpanel;

/// <summary>
/// Adds extra properties to the entities of the depended modules. The EF Core columns of those
/// properties are mapped in adminpanelEfCoreEntityExtensionMappings; nothing else is configured
/// here, so every call is a no-op and may be repeated.
/// </summary>
public static class adminpanelModuleExtensionConfigurator
{
    public static void Configure()
    {
    }
}
