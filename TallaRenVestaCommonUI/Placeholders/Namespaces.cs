// Namespaces that the apps import without using a type of them.
namespace TallaRen.Vesta.Common.UI.ViewModels
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.UI.EventsManager
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.UI.Controls
{
    internal static class NamespacePlaceholder { }
}
