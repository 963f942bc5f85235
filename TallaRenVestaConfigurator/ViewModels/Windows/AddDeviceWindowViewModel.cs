using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// The add-device window: the device types that can go under the chosen parent (panels when
/// there is none), the serial number, which the code checks, and the device it adds.
/// </summary>
internal sealed partial class AddDeviceWindowViewModel : ViewModelBase
{
    private readonly IRepositoryManager manager;

    public AddDeviceWindowViewModel(IRepositoryManager manager, Device? parent)
    {
        this.manager = manager;
        Parent = parent;
        DeviceTypes = DeviceInfoHelper.DeviceInfos
            .Where(item => parent is null ? item.Value.IsRootDevice : !item.Value.IsRootDevice && CanBeAddedTo(item.Key, parent))
            .Where(item => IsCreatable(item.Key))
            .Select(item => new DeviceTypeNode { Type = item.Key, Group = Device.GetGroup(item.Key), Name = EnumHelper.GetDisplayValue(item.Key) })
            .ToList();
    }

    public Device? Parent { get; }

    public List<DeviceTypeNode> DeviceTypes { get; }

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private DeviceTypeNode? selectedType;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private string serialNumber = string.Empty;

    /// <summary>
    /// The error the code finds in the serial number (out of range, already taken ...).
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddCommand))]
    private string? errorText;

    public List<Device> AddedDevices { get; } = new();

    /// <summary>
    /// A serial number tells the type: the type whose serial range holds it is chosen.
    /// </summary>
    partial void OnSerialNumberChanged(string value)
    {
        if (uint.TryParse(value, out var serial))
        {
            var type = DeviceTypeHelper.GetDeviceType(serial, 0);
            SelectedType = DeviceTypes.FirstOrDefault(item => item.Type == type) ?? SelectedType;
        }

        Validate();
    }

    partial void OnSelectedTypeChanged(DeviceTypeNode? value) => Validate();

    private void Validate()
    {
        if (SelectedType is null || string.IsNullOrEmpty(SerialNumber))
        {
            ErrorText = null;
            return;
        }

        var info = new CustomErrorInfo();
        DeviceHelper.ValidateSerialNumber(info, SerialNumber,
            manager.AllDevices.Where(item => item.DeviceType.IsRootDevice).ToList(),
            manager.AllDevices.ToList(),
            DeviceInfoHelper.DeviceInfos[SelectedType.Type],
            SelectedType.Type,
            Parent?.DeviceType,
            Parent,
            [SerialNumber]);
        ErrorText = info.ErrorType == ErrorType.Critical ? info.ErrorText : null;
    }

    private bool CanAdd() => SelectedType is not null && !string.IsNullOrEmpty(SerialNumber) && ErrorText is null;

    [RelayCommand(CanExecute = nameof(CanAdd))]
    private void Add(Window window)
    {
        var device = CreateDevice(SelectedType!.Type);
        AddedDevices.Add(device);
        AddedDevices.AddRange(device.Children);
        manager.AddNewDevices(AddedDevices);
        window.Close(true);
    }

    [RelayCommand]
    private static void Cancel(Window window) => window.Close(false);

    /// <summary>
    /// Builds the device at the first free address: a panel on its own, any other device under
    /// its parent; a group type (a module, a display) with its channels, each at the next free
    /// address and numbered by its channel digit.
    /// </summary>
    internal Device CreateDevice(EDeviceType type)
    {
        var info = DeviceInfoHelper.DeviceInfos[type];
        var rootDevices = manager.AllDevices.Where(item => item.DeviceType.IsRootDevice).ToList();
        var setting = new DeviceSetting { DeviceType = type, DeviceInfo = info, Serial = SerialNumber, Active = true, TempFire = info.TempFireDefault };
        Device device;
        if (Parent is null)
        {
            setting.Address = DeviceHelper.GetAddress(null!, rootDevices, info);
            device = DeviceHelper.AddRootDevice(setting, type);
        }
        else if (DeviceTypeHelper.IsFakeDevice(type))
        {
            // The Display's channels are listed under Display2, as GetDeviceType asks for them.
            var addresses = new List<int?>();
            setting.Children = DeviceHelper.GetMultiModulesList(type == EDeviceType.Display ? EDeviceType.Display2 : type).Select(child =>
            {
                var childInfo = DeviceInfoHelper.DeviceInfos[child];
                addresses.Add(DeviceHelper.GetAddress(Parent, rootDevices, childInfo, addresses: addresses));
                var serial = int.TryParse(SerialNumber, out var number) ? $"{number / 10 * 10 + childInfo.MinSerialNumber}" : SerialNumber;
                return new DeviceSetting { DeviceType = child, DeviceInfo = childInfo, Serial = serial, Active = true, Address = addresses[^1] };
            }).ToList();
            var devices = DeviceHelper.AddModuleAndChildren(Parent, type, setting).ToList();
            device = devices[0];
            Parent.Children.Add(device);
            devices.ForEach(item => device.ParentPanel?.ChildrenDevices.Add(item));
        }
        else
        {
            setting.Address = DeviceHelper.GetAddress(Parent, rootDevices, info);
            device = DeviceHelper.AddModuleDevice(setting, Parent, type);
            Parent.Children.Add(device);
            device.ParentPanel?.ChildrenDevices.Add(device);
        }

        if (info.Mode == EDeviceMode.KeyBoard)
        {
            device.Keyboard = KeyboardHelper.AddKeyboard(device);
        }

        return device;
    }

    /// <summary>
    /// A panel takes any device; a module only the devices it carries.
    /// </summary>
    private static bool CanBeAddedTo(EDeviceType type, Device parent) =>
        parent.DeviceType.Mode == EDeviceMode.Panel || DeviceHelper.GetMultiModulesList(parent.Type).Contains(type);

    private static bool IsCreatable(EDeviceType type)
    {
        try
        {
            DeviceTypeHelper.CreateDevice(type);
            return true;
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }
}
