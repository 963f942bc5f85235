using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// One tab of the main window: its header and the screen's view model.
/// </summary>
public sealed class ScreenTab(string header, ElementNavBarViewModel screen)
{
    public string Header { get; } = header;

    public ElementNavBarViewModel Screen { get; } = screen;
}

/// <summary>
/// The main window: the open configuration, its screens as tabs, opening and saving.
/// </summary>
public sealed partial class MainWindowViewModel(Option option) : ViewModelBase
{
    public Option Option { get; } = option;

    public ServiceProvider? Services { get; private set; }

    public ObservableCollection<ScreenTab> Screens { get; } = new();

    [ObservableProperty] private ScreenTab? selectedScreen;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private string? path;

    public string Title => Path is null ? ResManager.Config : $"{ResManager.Config} - {Path}";

    /// <summary>
    /// Shows the start screen (create a new configuration or open one); closing it without a
    /// choice while nothing is open ends the program.
    /// </summary>
    [RelayCommand]
    private async Task ShowStart(Window window)
    {
        var start = new StartPathViewModel(Option);
        var startWindow = new StartPathWindow { DataContext = start };
        var result = await startWindow.ShowDialog<bool?>(window);
        if (result == true && start.Configuration is not null)
        {
            Open(start.Configuration.FullPath);
        }
        else if (Services is null)
        {
            window.Close();
        }
    }

    /// <summary>
    /// Opens the configuration file (migrating it) and builds its screens.
    /// </summary>
    public void Open(string fullPath)
    {
        Screens.Clear();
        Services?.Dispose();
        Services = App.CreateServices(Option, fullPath);
        Path = fullPath;
        var devices = Services.GetRequiredService<DeviceGridViewModel>();
        devices.KeyboardOpened += OpenKeyboard;
        MainWindow.KeyboardContext.Clear();
        Screens.Add(new ScreenTab(ResManager.Panels, devices));
        foreach (var screen in new ElementNavBarViewModel[]
                 {
                     Services.GetRequiredService<EntriesGridViewModel>(),
                     Services.GetRequiredService<ExitsGridViewModel>(),
                     Services.GetRequiredService<RayGridViewModel>(),
                     Services.GetRequiredService<GroupTreeViewModel>(),
                     Services.GetRequiredService<RootViewModels.AccessKeysGridViewModel>(),
                     Services.GetRequiredService<RootViewModels.ScriptGridViewModel>(),
                     Services.GetRequiredService<RootViewModels.FormationTextForLoadingViewModel>(),
                 })
        {
            Screens.Add(new ScreenTab(screen.Name, screen));
        }
        SelectedScreen = Screens[0];
        OnPropertyChanged(nameof(Title));
    }

    /// <summary>
    /// A keyboard opened from the devices screen gets its own tab (one a keyboard).
    /// </summary>
    private void OpenKeyboard(KeyboardViewModel keyboard)
    {
        var open = Screens.FirstOrDefault(item => item.Screen is KeyboardViewModel opened && opened.Keyboard == keyboard.Keyboard);
        if (open is null)
        {
            MainWindow.KeyboardContext.Add(keyboard);
            open = new ScreenTab(keyboard.Name, keyboard);
            Screens.Add(open);
        }

        SelectedScreen = open;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private void Save()
    {
        try
        {
            Services!.GetRequiredService<IConfigurationService>().Save();
        }
        catch (Exception e)
        {
            App.Logger.Error(e);
            _ = Services!.GetRequiredService<INotificationService>().ShowError(e.Message, ResManager.Save);
        }
    }

    private bool CanSave() => Path is not null;
}
