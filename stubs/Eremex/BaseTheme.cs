// Stand-in for the Eremex Avalonia control suite (not served by any registry): lends a control the theme of the Avalonia control it builds on.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;

namespace Eremex.AvaloniaUI.Controls;

/// <summary>
/// The stand-in's controls keep their own type as style key (so the views' style selectors
/// match them) and take the application theme's look of the Avalonia control they derive from.
/// </summary>
internal static class BaseTheme
{
    public static void Use(StyledElement element, Type baseType)
    {
        if (element.Theme is null && Application.Current is { } app && app.TryFindResource(baseType, out var theme) && theme is ControlTheme controlTheme)
            element.Theme = controlTheme;
    }
}
