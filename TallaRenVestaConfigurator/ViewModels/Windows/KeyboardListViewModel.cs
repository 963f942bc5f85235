using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// The keyboard found on the port: its serial number and the type it reported. The keyboard
/// models share one serial range, so the type byte the keyboard answers (the model's EDeviceType
/// code) tells them apart; a byte that names no model of the serial's range leaves the type the
/// serial gives.
/// </summary>
public sealed partial class KeyboardListViewModel(byte type, string serial, IRepositoryManager manager) : ViewModelBase
{
    public string SerialNumber { get; } = serial;

    public EDeviceType Type { get; } = GetType(type, uint.Parse(serial));

    public string TypeName => EnumHelper.GetDisplayValue(Type);

    public IRepositoryManager Manager { get; } = manager;

    internal static EDeviceType GetType(byte type, uint serial) =>
        DeviceInfoHelper.DeviceInfos.TryGetValue((EDeviceType)type, out var info) &&
        serial >= info.MinSerialNumber && serial <= info.MaxSerialNumber
            ? (EDeviceType)type
            : DeviceTypeHelper.GetDeviceType(serial, type);

    [RelayCommand]
    private static void Close(Window window) => window.Close(true);
}
