using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Layout;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Common.UI.Services;

/// <summary>
/// Shows a "please wait" window over the main window while a long operation runs. Callable from
/// any thread; the window work is posted to the UI thread. IsShown can also be bound by a view.
/// </summary>
public partial class SplashScreenService : ObservableObject
{
    private Window? splash;

    [ObservableProperty]
    private bool isShown;

    /// <summary>Set by CancelOperation; cleared by the next ShowSplashScreen.</summary>
    [ObservableProperty]
    private bool isCancelled;

    public void ShowSplashScreen() => Dispatcher.UIThread.Post(() =>
    {
        IsCancelled = false;
        IsShown = true;
        var owner = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        if (splash is not null || owner is not { IsVisible: true })
            return;
        splash = new Window
        {
            SystemDecorations = SystemDecorations.BorderOnly,
            SizeToContent = SizeToContent.WidthAndHeight,
            CanResize = false,
            ShowInTaskbar = false,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new StackPanel
            {
                Margin = new Thickness(24),
                Spacing = 8,
                Children =
                {
                    new TextBlock { Text = "…", HorizontalAlignment = HorizontalAlignment.Center },
                    new ProgressBar { IsIndeterminate = true, Width = 200 }
                }
            }
        };
        splash.Show(owner);
    });

    public void HideSplashScreen() => Dispatcher.UIThread.Post(() =>
    {
        IsShown = false;
        splash?.Close();
        splash = null;
    });

    /// <summary>The operation was cancelled by the user: the splash goes away and IsCancelled is set.</summary>
    public void CancelOperation()
    {
        Dispatcher.UIThread.Post(() => IsCancelled = true);
        HideSplashScreen();
    }
}
