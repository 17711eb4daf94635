// Namespaces the program imports without using a type of them; a namespace exists only with a type in it.
namespace Hand.Fendevio.MyNumberAPIBase
{
    internal static class NamespaceMarker
    {
    }
}

namespace Hand.Fendevio.MyNumberAPIController
{
    internal static class NamespaceMarker
    {
    }
}

namespace Hand.Fendevio.DenshiMaster2
{
    internal static class NamespaceMarker
    {
    }
}
