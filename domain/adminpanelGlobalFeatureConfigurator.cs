namespace gardenor.lims.adminpanel;

/// <summary>
/// Enables the global features this application uses. It has none yet, so every call is a no-op
/// and may be repeated.
/// </summary>
public static class adminpanelGlobalFeatureConfigurator
{
    public static void Configure()
    {
    }
}
