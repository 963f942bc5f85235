using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using TallaRen.Vesta.Configurator.Services.Interfaces;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class DialogService : IDialogService
{
    /// <summary>
    /// The window that owns the dialogs: the desktop's main window unless one is set here.
    /// </summary>
    public Window? Owner { get; set; }

    private Window? MainWindow => Owner ??
        (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;

    public Task ShowDialog(Window dialog, Window? owner) => dialog.ShowDialog(owner ?? MainWindow!);

    public async Task<bool> ShowDialog(Window dialog)
    {
        dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        return await dialog.ShowDialog<bool?>(MainWindow!) == true;
    }
}
