/*
 * Drives a device search window through a shared search service, which owns the found panels, the
 * chosen COM port and the read logic. The port list is filled once, from the serial ports present
 * when the view model is built. While a search runs, SearchVisibility is true, which keeps the
 * search command disabled. Reading shows a splash screen, awaits the service and then closes the
 * window with true. Port changes are pushed to the service, and the service's panel updates
 * recheck whether reading is allowed.
 */
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;

using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB;

using Avalonia.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

public sealed partial class SearchDeviceViewModel : ViewModelBase
{
    private readonly IRepositoryManager manager;
    private readonly ISearchService searchService;

    public SplashScreenService SplashScreenService { get; } = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SearchDeviceCommand))]
    private bool searchVisibility;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ReadConfigurationCommand))]
    [NotifyCanExecuteChangedFor(nameof(SearchDeviceCommand))]
    private string comPort = string.Empty;

    /// <summary>
    /// Доступные com-порты
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<string> comPorts = new(SerialPort.GetPortNames().ToList());

    public SearchDeviceViewModel(IRepositoryManager manager, ISearchService searchService)
    {
        this.manager = manager;
        this.searchService = searchService;
        ComPort = searchService.ComPort;
        // Panel updates from the service can change IsNeedRead, so the read command's enabled
        // state is rechecked here.
        searchService.UpdateSearchPanels += (_, _) => ReadConfigurationCommand.NotifyCanExecuteChanged();
    }

    public ObservableCollection<ReadPanel> Panels => searchService.Panels;

    public void CloseMutex() => searchService.CloseMutex();

    public void Cancel() => searchService.Cancel();

    [RelayCommand(CanExecute = nameof(CanReadConfiguration))]
    private async Task ReadConfiguration(Window window)
    {
        SplashScreenService.ShowSplashScreen();
        await searchService.OnReadConfiguration(manager, window);
        SplashScreenService.HideSplashScreen();
        window.Close(true);
    }

    [RelayCommand(CanExecute = nameof(CanSearchDevice))]
    private async Task SearchDevice()
    {
        // Set before the await so CanSearchDevice turns false, which keeps a second search from
        // starting while one runs.
        SearchVisibility = true;
        await searchService.OnSearchDevice(false);
        SearchVisibility = false;
    }

    [RelayCommand]
    private void WindowClosing() => Cancel();

    [RelayCommand]
    private void CancelLoading()
    {
        // Stops the service's work first, then the operation tracked by the splash screen.
        Cancel();
        SplashScreenService.CancelOperation();
    }

    private bool CanReadConfiguration()
    {
        // Reading needs a port and at least one panel marked for reading, so an empty panel list
        // disables the command.
        return !string.IsNullOrEmpty(ComPort) &&
            Panels.Any(item => item.IsNeedRead);
    }

    private bool CanSearchDevice()
    {
        return !string.IsNullOrEmpty(ComPort) &&
            SearchVisibility is false;
    }

    /// <summary>
    /// Действия при изменении выбранного com-порта
    /// </summary>
    /// <param name="value"></param>
    partial void OnComPortChanged(string value)
    {
        // Keeps the service's port in step with the selection, because searches and reads use the
        // service's value.
        searchService.ComPort = value;
    }
}
