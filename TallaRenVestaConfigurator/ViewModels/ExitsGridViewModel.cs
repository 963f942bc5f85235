using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// The exits screen (ExitsGridTreeUserControl): the exit devices of each panel with their
/// algorithm, times, delays, failure flags and modes; an AMK module's failure flags are edited in
/// EditAdditionalSettingsExit together with its network check modes.
/// </summary>
public sealed partial class ExitsGridViewModel(IRepositoryManager manager, IDialogService dialogService)
    : DeviceCategoryGridViewModel(manager)
{
    public override string Name => ResManager.Exits;

    [ObservableProperty] private EVisibleCategory exitCategory = EVisibleCategory.All;

    protected override bool IsScreenDevice(Device device) => device.IsExitDevice;

    /// <summary>
    /// Opens the extra settings of the AMK module (the row's, else the focused one); Save in the
    /// window writes them to the module.
    /// </summary>
    [RelayCommand]
    private async Task EditExitSetting(object? parameter)
    {
        if ((parameter as AMKDevice ?? SelectedDevice as AMKDevice) is not { } device)
        {
            return;
        }

        var viewModel = new EditAdditionalSettingsExitViewModel { Device = device };
        await dialogService.ShowDialog(new EditAdditionalSettingsExit { DataContext = viewModel });
        device.Validate();
    }
}
