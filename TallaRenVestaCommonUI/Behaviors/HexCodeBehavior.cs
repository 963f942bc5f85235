using System.Text.RegularExpressions;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Xaml.Interactivity;

namespace TallaRen.Vesta.Common.UI.Behaviors;

/// <summary>
/// Keeps an access-key code editor to hexadecimal digits: typed text that HexCodeRegex matches
/// (a character that is not a hex digit) is refused.
/// </summary>
public class HexCodeBehavior : Behavior<Control>
{
    /// <summary>Matches when a text holds a character that is not a hex digit.</summary>
    public static Regex HexCodeRegex { get; } = new("[^0-9A-Fa-f]", RegexOptions.Compiled);

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject?.AddHandler(InputElement.TextInputEvent, OnTextInput, RoutingStrategies.Tunnel);
    }

    protected override void OnDetaching()
    {
        AssociatedObject?.RemoveHandler(InputElement.TextInputEvent, OnTextInput);
        base.OnDetaching();
    }

    private static void OnTextInput(object? sender, TextInputEventArgs e)
    {
        if (e.Text is { } text && HexCodeRegex.IsMatch(text))
            e.Handled = true;
    }
}
