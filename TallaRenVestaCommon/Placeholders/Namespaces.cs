// Stand-in: the files import these namespaces but use no type of them. Each holds one empty
// internal type so that the using directives compile.

namespace TallaRen.Vesta.Common.Attributes
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Config
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.NLogWrapper
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Entities
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Models.ScriptComponents
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Utils
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Utils.Enums
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.DeviceTypes
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Tools.UiModels.Common.Devices
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Tools.UiModels.Common.Entities
{
    internal static class NamespacePlaceholder { }
}

namespace TallaRen.Vesta.Common.Assemblies
{
    internal static class NamespacePlaceholder { }
}

namespace Common
{
    internal static class NamespacePlaceholder { }
}
