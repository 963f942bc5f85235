/*
 * Starts a headless Avalonia application with the Fluent theme, so that [AvaloniaFact] tests can
 * build, show and lay out controls without a display.
 */
using Avalonia;
using Avalonia.Headless;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Themes.Fluent;

[assembly: AvaloniaTestApplication(typeof(TallaRen.Vesta.Common.UI.Tests.TestApp))]

namespace TallaRen.Vesta.Common.UI.Tests;

public class TestApp : Application
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    public override void Initialize() => Styles.Add(new FluentTheme());
}
