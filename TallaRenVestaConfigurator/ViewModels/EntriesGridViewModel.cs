using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// The entries screen (EntriesGridTreeUserControl): the entry devices of each panel with their
/// type, signal, delays and states; the category chooses the columns shown.
/// </summary>
public sealed partial class EntriesGridViewModel(IRepositoryManager manager) : DeviceCategoryGridViewModel(manager)
{
    public override string Name => ResManager.Entry;

    [ObservableProperty] private EVisibleCategory entryCategory = EVisibleCategory.All;

    protected override bool IsScreenDevice(Device device) => device.IsEntryDevice;
}
