namespace gardenor.lims.adminpanel;

/// <summary>
/// The place for extra properties on the entities of the depended modules. The EF Core columns of
/// the ones in use are mapped in adminpanelEfCoreEntityExtensionMappings; none is configured here,
/// so every call is a no-op and may be repeated.
/// </summary>
public static class adminpanelModuleExtensionConfigurator
{
    public static void Configure()
    {
    }
}
