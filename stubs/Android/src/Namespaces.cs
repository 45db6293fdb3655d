// Stand-in for Mono.Android: the namespaces Org.Json and Android.App, which
// 008_DraneNiaNetwork/src/ServerAbs.cs names in using lines without using a type of them.
namespace Org.Json
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.App
{
    internal static class NamespaceMarker
    {
    }
}
