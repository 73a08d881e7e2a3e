// Namespaces that the data layer imports without using a type from them yet.
namespace gardenor.lims.adminpanel.Users
{
    internal static class NamespaceMarker
    {
    }
}

namespace gardenor.lims.adminpanel.Domain.Users
{
    internal static class NamespaceMarker
    {
    }
}

namespace gardenor.lims.adminpanel.LocalizationText.Contributors
{
    internal static class NamespaceMarker
    {
    }
}
