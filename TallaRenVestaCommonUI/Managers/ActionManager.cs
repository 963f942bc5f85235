using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;

namespace TallaRen.Vesta.Common.UI.Managers;

public enum EActionManager
{
    /// <summary>A modal dialog whose result is a bool (closed with Close(true) to confirm).</summary>
    Dialog,

    /// <summary>A modal dialog that closes with a value of its own type.</summary>
    DialogWithResult
}

/// <summary>
/// Shows a window as a modal dialog owned by the application's main window and returns what the
/// window closed with.
/// </summary>
public static class ActionManager
{
    public static async Task<bool> ExecuteAndResult<TWindow>(EActionManager mode, TWindow window) where TWindow : Window =>
        await Show(window) is true;

    public static async Task<T> ExecuteAndReturnResult<T>(EActionManager mode, Window window) =>
        await Show(window) is T result ? result : default!;

    private static readonly System.Reflection.FieldInfo? DialogResultField =
        typeof(Window).GetField("_dialogResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    private static Task<object?> Show(Window window)
    {
        var owner = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        if (owner is not null && !ReferenceEquals(owner, window) && owner.IsVisible)
            return window.ShowDialog<object?>(owner);

        // No visible main window to own the dialog: show it on its own and wait for it to close;
        // Window.Close(result) keeps the result in the window's dialog-result field.
        var done = new TaskCompletionSource<object?>();
        window.Closed += (_, _) => done.TrySetResult(DialogResultField?.GetValue(window));
        window.Show();
        return done.Task;
    }
}
