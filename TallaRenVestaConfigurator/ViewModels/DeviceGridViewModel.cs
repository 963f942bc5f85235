using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Eremex.AvaloniaUI.Controls.TreeList;
using Microsoft.Extensions.Options;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// The devices screen: the configuration's panels and devices as a tree, the settings of the
/// selected device and the commands of the toolbar and context menu.
/// </summary>
public sealed partial class DeviceGridViewModel : ElementNavBarViewModel, IAddElement, IRemoveElement,
    ICopyPasteSettingsElement, IHideElement, ILightElement, IChangeStateNode, ISystemDevices, IHasOptionalColumns, IEditKeyboard
{
    private readonly IDialogService dialogService;
    private readonly ICopyPasteDeviceService copyPasteDeviceService;
    private readonly ICreateReportService createReportService;
    private readonly IOptions<Database> options;
    private readonly ISearchService searchService;

    public DeviceGridViewModel(IRepositoryManager manager, IDialogService dialogService,
        ICopyPasteDeviceService copyPasteDeviceService, ICreateReportService createReportService,
        IOptions<Database> options, ISearchService searchService) : base(manager)
    {
        this.searchService = searchService;
        this.dialogService = dialogService;
        this.copyPasteDeviceService = copyPasteDeviceService;
        this.createReportService = createReportService;
        this.options = options;
        Floors = DeviceHelper.GetFloors(manager.GeneralSetting);
        IsShown = true;
        IsLegendVisible = true;
    }

    public override string Name => ResManager.Panels;

    public IGridUpdateService GridUpdateService { get; } = new GridUpdateService();

    /// <summary>
    /// The tree's commands that refresh it; the base keeps the list protected, the view binds it.
    /// </summary>
    public new List<IRelayCommand> TreeListControlCommandsList => base.TreeListControlCommandsList;

    public SilentObservableCollection<Device> Devices => Manager.AllDevices;

    /// <summary>
    /// The descriptions a device can take (abbreviations of the lower level) and the whole tree of
    /// them with their groups.
    /// </summary>
    public IEnumerable<Description> Descriptions => Manager.AllDescriptions.Where(item => !item.IsRoot);

    public ObservableCollection<Description> FullDescriptions => Manager.AllDescriptions;

    public ObservableCollection<string> Floors { get; }

    [ObservableProperty] private Device? selectedDevice;

    [ObservableProperty] private IList selectedDevices = new ObservableCollection<object>();

    [ObservableProperty] private IEnumerable<string?> freeAddress = [];

    /// <summary>
    /// The selected rows, or the focused one when no row is selected.
    /// </summary>
    public List<Device> SelectedItems
    {
        get
        {
            var devices = SelectedDevices?.OfType<Device>().ToList() ?? [];
            if (devices.Count == 0 && SelectedDevice is not null)
            {
                devices.Add(SelectedDevice);
            }

            return devices;
        }
    }

    #region Counters

    public bool IsVisibleDeviceCount => SelectedDevice is not null;

    public bool IsVisibleMcDeviceCount => SelectedDevice?.MaxDetectorChildrenCount > 0;

    public bool IsPanelCounterEnable => SelectedDevice?.MaxPanelChildrenCount > 0;

    public bool IsDetectorCounterEnable => IsVisibleMcDeviceCount;

    public string PanelProgressText => SelectedDevice is null ? string.Empty : $"{SelectedDevice.ChildrenCount}/{SelectedDevice.MaxPanelChildrenCount}";

    public string DetectorProgressText => SelectedDevice is null ? string.Empty : $"{SelectedDevice.DetectorChildrenCount}/{SelectedDevice.MaxDetectorChildrenCount}";

    private void UpdateCounters() => OnPropertiesChanged(nameof(IsVisibleDeviceCount), nameof(IsVisibleMcDeviceCount),
        nameof(IsPanelCounterEnable), nameof(IsDetectorCounterEnable), nameof(PanelProgressText), nameof(DetectorProgressText));

    #endregion

    partial void OnSelectedDeviceChanged(Device? value)
    {
        FreeAddress = value is null ? [] : DeviceHelper.GetFreeAddress(value).ToList();
        UpdateCounters();
        UpdateCommands();
    }

    partial void OnSelectedDevicesChanged(IList value) => UpdateCommands();

    private void UpdateCommands()
    {
        AddElementCommand.NotifyCanExecuteChanged();
        RemoveElementCommand.NotifyCanExecuteChanged();
        CopySettingsElementCommand.NotifyCanExecuteChanged();
        PasteSettingsElementCommand.NotifyCanExecuteChanged();
        LightElementCommand.NotifyCanExecuteChanged();
        AddDescriptionCommand.NotifyCanExecuteChanged();
        EditKeyboardCommand.NotifyCanExecuteChanged();
    }

    public override Entity GetSelected() => SelectedDevice!;

    [RelayCommand]
    private void Loaded() => UpdateCounters();

    /// <summary>
    /// A double click on a row opens the settings of the device.
    /// </summary>
    [RelayCommand]
    private void RowDoubleClick() => IsShown = true;

    /// <summary>
    /// While inactive devices are hidden, their rows are filtered out of the tree.
    /// </summary>
    [RelayCommand]
    private void CustomNodeFilter(TreeListCustomNodeFilterEventArgs e)
    {
        if (!IsHidden || e.Node.Item is not Device device)
        {
            return;
        }

        e.Visible = device.Active;
        e.Accept = true;
    }

    #region IAddElement

    public bool CanAddElementViewCommandExecute() => true;

    /// <summary>
    /// Adds a panel, or devices under the selected panel or module (under the selected device's
    /// parent when the selected device holds no devices).
    /// </summary>
    public async Task OnShowAddElementCommandExecuted()
    {
        var parent = SelectedDevice;
        while (parent is not null && !parent.DeviceType.HasChildrenDevice)
        {
            parent = parent.Parent;
        }

        var viewModel = new AddDeviceWindowViewModel(Manager, parent);
        if (await dialogService.ShowDialog(new AddDeviceWindow { DataContext = viewModel }))
        {
            SelectedDevice = viewModel.AddedDevices.FirstOrDefault() ?? SelectedDevice;
            GridUpdateService.RefreshData();
        }
    }

    #endregion

    #region IRemoveElement

    public string RemoveString => ResManager.Remove;

    public bool CanRemoveElementViewCommandExecute() => SelectedItems.Count > 0;

    public void OnShowRemoveElementCommandExecuted()
    {
        var devices = SelectedItems;
        SelectedDevice = null;
        Manager.RemoveDevices(devices);
        GridUpdateService.RefreshData();
    }

    #endregion

    #region ICopyPasteSettingsElement

    public bool CanCopySettingsElementViewCommandExecute() => SelectedDevice is not null;

    public void OnCopySettingsElementCommandExecuted()
    {
        copyPasteDeviceService.CopySettings(SelectedDevice!);
        PasteSettingsElementCommand.NotifyCanExecuteChanged();
    }

    public bool CanPasteSettingsElementCommandExecute() => copyPasteDeviceService.CanPasteSettings(SelectedItems);

    public void OnPasteSettingsElementCommandExecuted() => copyPasteDeviceService.PasteSettings(SelectedItems);

    #endregion

    #region IHideElement

    /// <summary>
    /// Hides or shows the rows of inactive devices.
    /// </summary>
    public bool IsHidden { get; private set; }

    public string HideString => IsHidden ? "Показать неактивные" : "Скрыть неактивные";

    public void OnHideElementCommandExecuted()
    {
        IsHidden = !IsHidden;
        GridUpdateService.RefreshData();
        OnPropertiesChanged(nameof(HideString), nameof(HideElementString), nameof(HideImagePath), nameof(MenuItems));
    }

    #endregion

    #region ILightElement

    public bool CanLightElement => SelectedDevice is not null || IsLight;

    #endregion

    #region IChangeStateNode

    public void OnExpandAllNodes() => GridUpdateService.ExpandAllNodes();

    public void OnCollapseAllNodes() => GridUpdateService.CollapseAllNodes();

    #endregion

    #region IHasOptionalColumns

    public void OnShowOptionalColumnsCommandExecuted() => IsShown = true;

    public void OnHideOptionalColumnsCommandExecuted() => IsShown = false;

    #endregion

    #region ISystemDevices

    /// <summary>
    /// The report of the device types of the configuration, counted now or read from the file the
    /// report was saved to.
    /// </summary>
    public void GetDeviceTypeReport()
    {
        var (systems, panels) = createReportService.CountDeviceTypes(Manager);
        var viewModel = new DeviceTypeReportViewModel(systems, panels, options);
        _ = dialogService.ShowDialog(new DeviceTypeReportWindow { DataContext = viewModel });
    }

    #endregion

    #region IEditKeyboard

    /// <summary>
    /// Raised with the keyboard screen of the selected keyboard; the main window shows it as a tab.
    /// </summary>
    public event System.Action<KeyboardViewModel>? KeyboardOpened;

    public bool CanEditKeyboard() => SelectedDevice?.Keyboard is not null;

    public Task EditKeyboard()
    {
        KeyboardOpened?.Invoke(new KeyboardViewModel(Manager, SelectedDevice!.Keyboard!, dialogService));
        return Task.CompletedTask;
    }

    #endregion

    #region Descriptions

    private bool CanAddDescription() => true;

    /// <summary>
    /// Adds a description (abbreviation and notation) to the group of the selected device's
    /// description, or to the first group; the selected device takes the new description.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddDescription))]
    private async Task AddDescription()
    {
        var parent = SelectedDevice?.Description ?? Manager.AllDescriptions.FirstOrDefault(item => item.IsRoot);
        if (parent is null)
        {
            parent = new Description { Abbreviation = string.Empty, Notation = ResManager.RootDevicesDescriptions };
            Manager.AddDescription(parent);
        }

        var viewModel = new AddDescriptionWindowViewModel(parent);
        if (!await dialogService.ShowDialog(new AddDescriptionWindow { DataContext = viewModel }) || viewModel.Description is null)
        {
            return;
        }

        viewModel.Description.Parent?.Children.Add(viewModel.Description);
        Manager.AddDescription(viewModel.Description);
        OnPropertyChanged(nameof(Descriptions));
        if (SelectedDevice is { IsNoFakeAndNoPanelDevice: true })
        {
            SelectedDevice.Description = viewModel.Description;
        }
    }

    #endregion
}
