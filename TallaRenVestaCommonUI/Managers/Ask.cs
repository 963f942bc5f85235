using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Eremex.AvaloniaUI.Controls;

namespace TallaRen.Vesta.Common.UI.Managers;

/// <summary>Tells the operator about a failed operation in a message box owned by the main window.</summary>
public static class Ask
{
    public static Task FailedAsync(string message)
    {
        var owner = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        return MxMessageBox.ShowAsync(owner, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
