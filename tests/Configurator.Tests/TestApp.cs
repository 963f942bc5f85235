using Avalonia;
using Avalonia.Headless;
using TallaRen.Vesta.Configurator;

[assembly: AvaloniaTestApplication(typeof(Configurator.Tests.TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Configurator.Tests;

/// <summary>
/// The Configurator's App on the headless platform, so windows and dialogs open without a display.
/// </summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
