// Stand-in for the Eremex Avalonia control suite (not served by any registry): namespaces that the
// code imports without using a type of them.
namespace Eremex.AvaloniaUI.Controls.Data
{
    internal static class NamespacePlaceholder { }
}

namespace Eremex.AvaloniaUI.Controls.Grid
{
    internal static class NamespacePlaceholder { }
}

namespace Eremex.AvaloniaUI.Core.Controls
{
    internal static class NamespacePlaceholder { }
}
