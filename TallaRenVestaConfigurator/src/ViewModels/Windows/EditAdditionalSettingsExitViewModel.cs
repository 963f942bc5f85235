/*
 * Backs a dialog that edits the extra settings of an exit device. Setting Device copies its
 * no-failure and net-check flags into bindable checkbox properties. Close writes them back and
 * then adjusts the three no-failure flags according to the device's NetCheckMode values. Cancel
 * closes the window without writing anything back.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Avalonia.Controls;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows
{
    internal sealed partial class EditAdditionalSettingsExitViewModel : ViewModelBase
    {
        [ObservableProperty] private bool _noFailureIfOff;

        [ObservableProperty] private bool _noFailureIfOn;

        [ObservableProperty] private bool _noFailureIfZoneAlarm;


        [ObservableProperty] private bool _netCheckModeOff;

        [ObservableProperty] private bool _netCheckModeOn;

        [ObservableProperty] private bool _netCheckModeButtonOff;

        [ObservableProperty] private bool _netCheckModeButtonOn;

        [ObservableProperty] private bool _netCheckMode1Off;
        [ObservableProperty] private bool _netCheckMode2Off;
        [ObservableProperty] private bool _netCheckMode1On;
        [ObservableProperty] private bool _netCheckMode2On;

        /// <summary>
        /// Close uses Device without a null check, so a device must be assigned before that command
        /// runs.
        /// </summary>
        [ObservableProperty] [NotNull] private AMKDevice? _device;

        partial void OnDeviceChanged(AMKDevice? value)
        {
            if (value == null)
            {
                return;
            }
            
            // A null flag on the device shows as false. The cast needs the device to be an
            // ExitDevice at run time, or it throws InvalidCastException.
            NoFailureIfOff = ((ExitDevice)value).NoFailureIfOff ?? false;
            NoFailureIfOn = ((ExitDevice)value).NoFailureIfOn ?? false;
            NoFailureIfZoneAlarm = ((ExitDevice)value).NoFailureIfZoneAlarm ?? false;
            NetCheckModeOff = value.NetCheckModeOff;
            NetCheckModeOn = value.NetCheckModeOn;
            NetCheckModeButtonOff = value.NetCheckModeButtonOff;
            NetCheckModeButtonOn = value.NetCheckModeButtonOn;
            NetCheckMode1Off = value.NetCheckMode1Off;
            NetCheckMode2Off = value.NetCheckMode2Off;
            NetCheckMode1On = value.NetCheckMode1On;
            NetCheckMode2On = value.NetCheckMode2On;
        }
        

        [RelayCommand]
        private void Close(Window window)
        {
            Device.NetCheckModeOff = NetCheckModeOff;
            Device.NetCheckModeOn = NetCheckModeOn;
            Device.NetCheckModeButtonOff = NetCheckModeButtonOff;
            Device.NetCheckModeButtonOn = NetCheckModeButtonOn;
            Device.NetCheckMode1Off = NetCheckMode1Off;
            Device.NetCheckMode2Off = NetCheckMode2Off;
            Device.NetCheckMode1On = NetCheckMode1On;
            Device.NetCheckMode2On = NetCheckMode2On;

            var device = (ExitDevice)Device;
            device.NoFailureIfOff = NoFailureIfOff;
            device.NoFailureIfOn = NoFailureIfOn;
            device.NoFailureIfZoneAlarm = NoFailureIfZoneAlarm;

            // Every NetCheckMode entry true forces all three no-failure flags to true. An empty
            // NetCheckMode also lands here, because All returns true when there are no elements.
            if (Device.NetCheckMode.All(item => item))
            {
                device.NoFailureIfOff = true;
                device.NoFailureIfOn = true;
                device.NoFailureIfZoneAlarm = true;
            }
            else if (Device.NetCheckMode.Any(item => item))
            {
                // When only some modes are on, an unchecked flag is stored as null rather than
                // false. For example, NoFailureIfOn false becomes null. When no mode is on, the
                // plain values copied above stand, so false stays false.
                device.NoFailureIfOff = NoFailureIfOff ? true : null;
                device.NoFailureIfOn = NoFailureIfOn ? true : null;
                device.NoFailureIfZoneAlarm = NoFailureIfZoneAlarm ? true : null;
            }
            
            window.Close(true);
        }

        [RelayCommand]
        private void Cancel(Window window)
        {
            // Closes with the same result as Close but leaves Device untouched.
            window.Close(true);
        }
    }
}
