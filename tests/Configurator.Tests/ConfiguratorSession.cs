using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Vesta.DB;
using Configuration = TallaRen.Vesta.Common.UI.Settings.Configuration;

namespace Configurator.Tests;

/// <summary>
/// A configuration file made the way the start screen makes one, opened in the main window's view
/// model, with a shown window that owns the dialogs.
/// </summary>
public sealed class ConfiguratorSession : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("cfg").FullName;

    public ConfiguratorSession()
    {
        Path = System.IO.Path.Combine(folder, "test.svc");
        var start = new StartPathViewModel(new Option());
        start.Path = Path;
        start.Configuration = new Configuration
        {
            FullPath = Path, Name = "test.svc", FolderPath = folder, LastOpen = DateTime.Now,
        };
        Main = new MainWindowViewModel(start.Option);
        Window = new Window();
        Window.Show();
        Main.Open(Path);
    }

    public string Path { get; }

    public MainWindowViewModel Main { get; }

    public Window Window { get; }

    public DeviceGridViewModel Devices => (DeviceGridViewModel)Main.Screens[0].Screen;

    public IRepositoryManager Manager => Main.Services!.GetRequiredService<IRepositoryManager>();

    /// <summary>
    /// Saves, then opens the file again as the start screen would.
    /// </summary>
    public void SaveAndReopen()
    {
        Main.SaveCommand.Execute(null);
        Main.Open(Path);
        OwnDialogs();
    }

    public void OwnDialogs() => ((DialogService)Main.Services!.GetRequiredService<IDialogService>()).Owner = Window;

    /// <summary>
    /// Runs a command that opens a dialog, lets the test act on the dialog, then waits for it to close.
    /// </summary>
    public async Task WithDialog<TWindow>(Func<Task> command, Action<TWindow> act) where TWindow : Window
    {
        OwnDialogs();
        var running = command();
        var dialog = Window.OwnedWindows.OfType<TWindow>().Last();
        act(dialog);
        if (dialog.IsVisible)
        {
            dialog.Close(false);
        }

        await running;
    }

    public void Dispose()
    {
        Window.Close();
        Main.Services?.Dispose();
        try
        {
            Directory.Delete(folder, true);
        }
        catch (IOException)
        {
        }
    }
}
