using System.Runtime.CompilerServices;
using System.Text;

namespace TallaRen.Vesta.VestaSdk;

/// <summary>
/// Zone, device and panel names come in code page 1251. The provider is registered when the SDK
/// assembly loads, before any of its code runs.
/// </summary>
internal static class CodePages
{
#pragma warning disable CA2255 // a library initializer on purpose: every entry point of the SDK needs the provider
    [ModuleInitializer]
#pragma warning restore CA2255
    internal static void Register()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }
}
