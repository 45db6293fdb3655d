// Stand-in for Mono.Android: namespaces that the project's files name in using lines without
// using a type of them (Org.Json: DraneNiaNetwork/src/ServerAbs.cs, MainActivity.cs;
// Android.Media, Hardware, Gestures, Webkit, Animation, OS.Storage: Eldeto's activities
// and views).
namespace Org.Json
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Media
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Hardware
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Gestures
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Webkit
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Animation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.OS.Storage
{
    internal static class NamespaceMarker
    {
    }
}
