using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using Eremex.AvaloniaUI.Controls;
using TallaRen.Vesta.Common.UI.Services;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// Shows the answer of a request (version, analog signal) once the splash screen is hidden.
/// </summary>
internal static class ElementResult
{
    internal static void Show(SplashScreenService splashScreenService, string caption, string text)
    {
        splashScreenService.HideSplashScreen();
        Dispatcher.UIThread.Post(async () =>
        {
            var owner = (Avalonia.Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
            if (owner is { IsVisible: true })
                await MxMessageBox.ShowAsync(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        });
    }
}
