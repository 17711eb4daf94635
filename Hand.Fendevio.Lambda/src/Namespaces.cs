// Namespaces of the framework that the program imports and takes nothing from; a namespace exists only
// through a type, so each holds an empty internal marker.
namespace Hand.Fendevio.Lambda.CloudCommon
{
    internal static class NamespaceMarker
    {
    }
}

namespace Hand.Fendevio.Lambda.DataIntegration
{
    internal static class NamespaceMarker
    {
    }
}

namespace Hand.Fendevio.Lambda.FormSell
{
    internal static class NamespaceMarker
    {
    }
}

namespace ClassLib
{
    internal static class NamespaceMarker
    {
    }
}

namespace DocSettings
{
    internal static class NamespaceMarker
    {
    }
}

namespace InsertCalculate
{
    internal static class NamespaceMarker
    {
    }
}
