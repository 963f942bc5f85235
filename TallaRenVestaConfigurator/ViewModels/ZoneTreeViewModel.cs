using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// What the groups and rays screens share: the panels' devices on one side, the zones (groups or
/// rays) with the elements linked to them on the other. The toolbar adds and removes zones; a
/// device is linked by copying it (drag copy) and pasting it on a zone. A link the code refuses
/// is shown as the drag panel's message.
/// </summary>
public abstract partial class ZoneTreeViewModel : ElementNavBarViewModel, IAddElement, IRemoveElement, ICopyPasteDragElement, IChangeStateNode
{
    private List<Device> dragDevices = [];

    protected ZoneTreeViewModel(IRepositoryManager manager) : base(manager)
    {
        IsShown = true;
        IsLegendVisible = true;
        Refresh();
    }

    /// <summary>
    /// The zones' tree.
    /// </summary>
    public IGridUpdateService GridUpdateService { get; } = new GridUpdateService();

    /// <summary>
    /// The devices' tree.
    /// </summary>
    public IGridUpdateService DevicesGridUpdateService { get; } = new GridUpdateService();

    public new List<IRelayCommand> TreeListControlCommandsList => base.TreeListControlCommandsList;

    /// <summary>
    /// The panels with their devices (ChildrenDevices).
    /// </summary>
    public ObservableCollection<Panel> Devices => Manager.Panels;

    [ObservableProperty] private Device? selectedDevice;

    [ObservableProperty] private IList selectedDevices = new ObservableCollection<object>();

    /// <summary>
    /// The screen's zones (their logical elements); their children are the linked elements.
    /// </summary>
    public ObservableCollection<LogicalElement> Elements { get; } = [];

    [ObservableProperty] private LogicalElement? selectedElement;

    [ObservableProperty] private IList selectedElements = new ObservableCollection<object>();

    [ObservableProperty] private IEnumerable<string> freeAddress = [];

    [ObservableProperty] private string? dragName;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MessageVisible))]
    private string? message;

    public bool MessageVisible => !string.IsNullOrEmpty(Message);

    /// <summary>
    /// The toolbar of the devices' side: the drag copy.
    /// </summary>
    public List<Models.MenuItem> DeviceMenuItems => [CopyDragElementItem];

    protected abstract bool IsZone(LogicalElement element);

    /// <summary>
    /// Creates a zone on the panel and adds it through the repository manager.
    /// </summary>
    protected abstract LogicalElement AddZone(Panel panel, LogicalElement panelElement);

    protected abstract void RemoveZones(List<LogicalElement> elements);

    /// <summary>
    /// Links the device to the zone; returns why it is refused, or null.
    /// </summary>
    protected abstract string? Link(Device device, LogicalElement zone);

    public override Entity GetSelected() => (Entity?)SelectedElement ?? SelectedDevice!;

    public void Refresh()
    {
        Elements.Clear();
        foreach (var element in Manager.AllLogicalElements.Where(IsZone).OrderBy(item => item.AddressPriority))
        {
            Elements.Add(element);
        }

        GridUpdateService.RefreshData();
    }

    /// <summary>
    /// The zone of the selected element (the element itself or the zone above it).
    /// </summary>
    public LogicalElement? SelectedZone
    {
        get
        {
            var element = SelectedElement;
            while (element is not null && !IsZone(element))
            {
                element = element.Parent;
            }

            return element;
        }
    }

    private List<LogicalElement> SelectedZones
    {
        get
        {
            var zones = SelectedElements?.OfType<LogicalElement>().Where(IsZone).ToList() ?? [];
            if (zones.Count == 0 && SelectedZone is { } zone)
            {
                zones.Add(zone);
            }

            return zones;
        }
    }

    private List<Device> SelectedDeviceItems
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

    /// <summary>
    /// The panel a new zone goes to: the selected zone's, else the selected device's, else the first.
    /// </summary>
    private Panel? TargetPanel =>
        SelectedZone?.GetMainLogicalElement().Device as Panel ?? SelectedDevice as Panel ?? SelectedDevice?.ParentPanel ?? Manager.Panels.FirstOrDefault();

    partial void OnSelectedElementChanged(LogicalElement? value)
    {
        FreeAddress = value is not null && IsZone(value) ? value.BuildFreeAddressList().ToList() : [];
        UpdateCommands();
    }

    partial void OnSelectedElementsChanged(IList value) => UpdateCommands();

    partial void OnSelectedDeviceChanged(Device? value) => UpdateCommands();

    partial void OnSelectedDevicesChanged(IList value) => UpdateCommands();

    private void UpdateCommands()
    {
        AddElementCommand.NotifyCanExecuteChanged();
        RemoveElementCommand.NotifyCanExecuteChanged();
        CopyDragElementCommand.NotifyCanExecuteChanged();
        PasteDragElementCommand.NotifyCanExecuteChanged();
    }

    #region IAddElement

    public bool CanAddElementViewCommandExecute() => TargetPanel is not null;

    public Task OnShowAddElementCommandExecuted()
    {
        var panel = TargetPanel!;
        var zone = AddZone(panel, panel.LogicalElements.First());
        Refresh();
        SelectedElement = zone;
        return Task.CompletedTask;
    }

    #endregion

    #region IRemoveElement

    public string RemoveString => ResManager.Remove;

    public bool CanRemoveElementViewCommandExecute() => SelectedZones.Count > 0;

    public void OnShowRemoveElementCommandExecuted()
    {
        var zones = SelectedZones;
        SelectedElement = null;
        RemoveZones(zones);
        Refresh();
    }

    #endregion

    #region ICopyPasteDragElement

    public bool CanCopyDragElement() => SelectedDeviceItems.Count > 0;

    public void OnCopyDragElement()
    {
        dragDevices = SelectedDeviceItems;
        DragName = string.Join(", ", dragDevices.Select(item => item.Name));
        Message = null;
        PasteDragElementCommand.NotifyCanExecuteChanged();
    }

    public bool CanPasteDragElement() => dragDevices.Count > 0 && SelectedZone is not null;

    public void OnPasteDragElement()
    {
        var zone = SelectedZone!;
        var refused = dragDevices.Select(device => Link(device, zone)).OfType<string>().ToList();
        Message = refused.Count == 0 ? null : string.Join("\n", refused);
        DevicesGridUpdateService.RefreshData();
        GridUpdateService.RefreshData();
    }

    #endregion

    #region IChangeStateNode

    public void OnExpandAllNodes() => GridUpdateService.ExpandAllNodes();

    public void OnCollapseAllNodes() => GridUpdateService.CollapseAllNodes();

    #endregion
}
