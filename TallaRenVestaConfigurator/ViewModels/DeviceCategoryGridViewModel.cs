using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// What the entries and exits grids share: the panels with their devices as a tree (only the
/// screen's kind of device passes the node filter), the selection, and a cell edit written to the
/// edited device and to the other selected devices of the same setting.
/// </summary>
public abstract partial class DeviceCategoryGridViewModel : ElementNavBarViewModel, IChangeStateNode, IHasOptionalColumns
{
    protected DeviceCategoryGridViewModel(IRepositoryManager manager) : base(manager)
    {
        IsShown = true;
        IsLegendVisible = true;
    }

    public IGridUpdateService GridUpdateService { get; } = new GridUpdateService();

    public new List<IRelayCommand> TreeListControlCommandsList => base.TreeListControlCommandsList;

    /// <summary>
    /// The roots of the tree: each panel, with its devices as children (ChildrenDevices).
    /// </summary>
    public ObservableCollection<Panel> Devices => Manager.Panels;

    [ObservableProperty] private Device? selectedDevice;

    [ObservableProperty] private IList selectedDevices = new ObservableCollection<object>();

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

    /// <summary>
    /// The devices the screen lists.
    /// </summary>
    protected abstract bool IsScreenDevice(Device device);

    public override Entity GetSelected() => SelectedDevice!;

    [RelayCommand]
    private void Loaded() => GridUpdateService.RefreshData();

    /// <summary>
    /// Only the screen's devices pass; a panel stays as the parent of the ones that do.
    /// </summary>
    [RelayCommand]
    private void CustomNodeFilter(TreeListCustomNodeFilterEventArgs e)
    {
        if (e.Node.Item is not Device device)
        {
            return;
        }

        e.Visible = e.Visible && IsScreenDevice(device);
        e.Accept = true;
    }

    /// <summary>
    /// An edited cell: its value goes to the edited device and to every other selected device that
    /// has the setting, and the devices are checked again.
    /// </summary>
    [RelayCommand]
    private void TreeListCellValueChanged(EventArgs e)
    {
        var (item, fieldName, value) = e switch
        {
            CellValueChangedEventArgs changed => (changed.Item, changed.FieldName, changed.Value),
            CellValueChangingEventArgs changing => (changing.Item, changing.FieldName, changing.NewValue),
            _ => (null, null, null)
        };
        if (item is not Device edited || string.IsNullOrEmpty(fieldName))
        {
            return;
        }

        var devices = SelectedItems.Where(IsScreenDevice).Prepend(edited).Distinct().ToList();
        foreach (var device in devices)
        {
            var property = device.GetType().GetProperty(fieldName);
            if (property is not { CanWrite: true } || (value is not null && !property.PropertyType.IsInstanceOfType(value)))
            {
                continue;
            }

            if (!Equals(property.GetValue(device), value))
            {
                property.SetValue(device, value);
            }

            device.Validate();
        }
    }

    public void OnExpandAllNodes() => GridUpdateService.ExpandAllNodes();

    public void OnCollapseAllNodes() => GridUpdateService.CollapseAllNodes();

    public void OnShowOptionalColumnsCommandExecuted() => IsShown = true;

    public void OnHideOptionalColumnsCommandExecuted() => IsShown = false;
}
