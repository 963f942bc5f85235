// Stand-in for the Eremex Avalonia control suite (not served by any registry): the message box.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;

namespace Eremex.AvaloniaUI.Controls;

public enum MessageBoxButtons { OK, OKCancel, YesNo, YesNoCancel }

public enum MessageBoxIcon { None, Information, Question, Warning, Exclamation, Error }

public enum MessageBoxResult { None, OK, Cancel, Yes, No }

/// <summary>
/// Asks the user with a small modal window and returns the button pressed (None when the window
/// is closed another way).
/// </summary>
public static class MxMessageBox
{
    public static Task<MessageBoxResult> ShowAsync(Window? owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        var result = MessageBoxResult.None;
        var window = new Window
        {
            Title = caption,
            SizeToContent = SizeToContent.WidthAndHeight,
            CanResize = false,
            ShowInTaskbar = owner is null,
            WindowStartupLocation = owner is null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner,
            MinWidth = 280
        };
        var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Spacing = 8 };
        foreach (var choice in Choices(buttons))
        {
            var button = new Button { Content = choice.ToString(), MinWidth = 72, Name = "Button" + choice };
            button.Click += (_, _) =>
            {
                result = choice;
                window.Close();
            };
            buttonPanel.Children.Add(button);
        }
        var symbol = icon switch
        {
            MessageBoxIcon.Information => "ℹ",
            MessageBoxIcon.Question => "?",
            MessageBoxIcon.Warning or MessageBoxIcon.Exclamation => "⚠",
            MessageBoxIcon.Error => "⛔",
            _ => string.Empty
        };
        var body = new DockPanel { Margin = new Thickness(16) };
        DockPanel.SetDock(buttonPanel, Dock.Bottom);
        body.Children.Add(buttonPanel);
        if (symbol.Length > 0)
        {
            var glyph = new TextBlock { Text = symbol, FontSize = 24, Margin = new Thickness(0, 0, 12, 12) };
            DockPanel.SetDock(glyph, Dock.Left);
            body.Children.Add(glyph);
        }
        body.Children.Add(new TextBlock { Text = text, TextWrapping = Avalonia.Media.TextWrapping.Wrap, MaxWidth = 480, Margin = new Thickness(0, 0, 0, 12) });
        window.Content = body;

        var done = new TaskCompletionSource<MessageBoxResult>();
        window.Closed += (_, _) => done.TrySetResult(result);
        if (owner is not null)
            _ = window.ShowDialog(owner);
        else
            window.Show();
        return done.Task;
    }

    private static IEnumerable<MessageBoxResult> Choices(MessageBoxButtons buttons) => buttons switch
    {
        MessageBoxButtons.OKCancel => [MessageBoxResult.OK, MessageBoxResult.Cancel],
        MessageBoxButtons.YesNo => [MessageBoxResult.Yes, MessageBoxResult.No],
        MessageBoxButtons.YesNoCancel => [MessageBoxResult.Yes, MessageBoxResult.No, MessageBoxResult.Cancel],
        _ => [MessageBoxResult.OK]
    };
}
