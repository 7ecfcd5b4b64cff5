// The callers import these namespaces of the library (059 Report/DeviceTypeForm.cs, 018
// ProtectionStep/Protection.cs, 043 Presenter.cs) without using anything from them; a namespace
// only exists in an assembly through a type, so each holds one internal marker.
namespace CommonsLib.Tools
{
    internal static class NamespaceMarker { }
}

namespace CommonsLib.Tools.Dialogs
{
    internal static class NamespaceMarker { }
}

namespace CommonsLib.Helpers
{
    internal static class NamespaceMarker { }
}

namespace CommonsLib.Converters
{
    internal static class NamespaceMarker { }
}
