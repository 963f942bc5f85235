/*
 * Logs an error as a warning, then shows it in a message box over the desktop's main window.
 */
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Eremex.AvaloniaUI.Controls;
using TallaRen.Vesta.Configurator.Services.Interfaces;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class NotificationService : INotificationService
{
    public async Task ShowError(string text, string caption)
    {
        App.Logger.Warn("{0}: {1}", caption, text);
        var owner = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        // Without a main window, whether there is no desktop lifetime or none is set yet, the
        // error is only logged.
        if (owner is null)
        {
            return;
        }

        await MxMessageBox.ShowAsync(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
}
