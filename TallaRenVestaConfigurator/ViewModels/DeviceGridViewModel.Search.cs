using System.Threading.Tasks;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// The devices screen's search: the search dialog over the search service; the read devices
/// join the configuration the screen shows.
/// </summary>
public sealed partial class DeviceGridViewModel : ISearch
{
    public void Search() => _ = SearchAsync();

    private async Task SearchAsync()
    {
        var viewModel = new SearchDeviceViewModel(Manager, searchService);
        await dialogService.ShowDialog(new SearchDeviceWindow { DataContext = viewModel });
        // The port lock the search took is let go, and the found list cleared, once the dialog is closed.
        viewModel.CloseMutex();
    }
}
