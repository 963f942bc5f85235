using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// One device a panel reported: its serial number, its type, whether the configuration already
/// holds it, and whether it is to be added.
/// </summary>
public sealed partial class ReadDevice(uint serialNumber, EDeviceType type, bool isPresent) : ObservableObject
{
    public uint SerialNumber { get; } = serialNumber;

    public EDeviceType Type { get; } = type;

    public string TypeName => EnumHelper.GetDisplayValue(Type);

    public bool IsPresent { get; } = isPresent;

    [ObservableProperty] private bool isSelected = !isPresent;
}

/// <summary>
/// The devices a panel reported, read from the port; the chosen ones are added to the
/// configuration under the panel (the panel too, when the configuration lacks it). The byte the
/// SDK's GetDeviceSerials gives beside each serial is the device's type code from the panel's
/// device list (the SDK's EPollerDeviceType), not its address.
/// </summary>
public sealed partial class DeviceListViewModel(List<(uint SerialNumber, byte deviceType)> devices, string serial,
    IRepositoryManager manager, bool useExDevices) : ViewModelBase
{
    public string PanelSerialNumber { get; } = serial;

    public bool UseExDevices { get; } = useExDevices;

    public IRepositoryManager Manager { get; } = manager;

    public List<ReadDevice> Devices { get; } = devices
        .Select(item => new ReadDevice(item.SerialNumber, GetType(item.SerialNumber, item.deviceType, useExDevices),
            manager.AllDevices.Any(device => device.SerialNumber == item.SerialNumber.ToString())))
        .ToList();

    public List<Device> AddedDevices { get; } = new();

    /// <summary>
    /// The type the serial gives; with UseExDevices the model's explosion-proof variant (the
    /// type of the same catalogue entry named "_ex") where it has one.
    /// </summary>
    internal static EDeviceType GetType(uint serialNumber, byte deviceType, bool useExDevices)
    {
        var type = DeviceTypeHelper.GetDeviceType(serialNumber, deviceType);
        return useExDevices && DeviceInfoHelper.DeviceInfos.TryGetValue(type, out var info)
            ? info.DeviceTypes.FirstOrDefault(item => item.ToString().EndsWith("_ex", StringComparison.OrdinalIgnoreCase), type)
            : type;
    }

    [RelayCommand]
    private void Apply(Window window)
    {
        var panel = Manager.AllDevices.FirstOrDefault(item => item.SerialNumber == PanelSerialNumber && item.DeviceType.IsRootDevice);
        if (panel is null)
        {
            panel = Create(null, PanelSerialNumber, DeviceTypeHelper.GetDeviceType(uint.Parse(PanelSerialNumber), 0));
            Manager.AddNewDevices([panel]);
            AddedDevices.Add(panel);
        }

        var added = Devices.Where(item => item.IsSelected && !item.IsPresent)
            .Select(item => Create(panel, item.SerialNumber.ToString(), item.Type))
            .SelectMany(item => item.Children.Prepend(item))
            .ToList();
        Manager.AddNewDevices(added);
        AddedDevices.AddRange(added);
        window.Close(true);
    }

    [RelayCommand]
    private static void Cancel(Window window) => window.Close(false);

    /// <summary>
    /// Builds the device the way the add-device window does: at the first free address, under the
    /// panel.
    /// </summary>
    private Device Create(Device? parent, string serialNumber, EDeviceType type) =>
        new AddDeviceWindowViewModel(Manager, parent) { SerialNumber = serialNumber }.CreateDevice(type);
}
