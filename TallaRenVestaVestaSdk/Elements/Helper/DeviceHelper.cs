using SdkHelper = TallaRen.Vesta.VestaSdk.Helper;
using System.Text;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk.Elements.Helper;

/// <summary>
/// Reads the device records of a change frame into the panel's devices.
/// </summary>
internal static class DeviceHelper
{
    private const int TextChunk = 23;

    /// <summary>
    /// Kinds 1 and 2: after the kind byte, 4-byte groups [device, panel, state, parameter]; state
    /// bits 0-4 are EDeviceState (UnknownState if undefined), bits 5-7 EDeviceFlag.
    /// </summary>
    public static List<(EEventType EventType, Event.Event Event, List<Message> Message)> ParseDeviceState(
        Panel panel, List<byte> messages, ILogger logger)
    {
        var list = new List<(EEventType EventType, Event.Event Event, List<Message> Message)>();
        foreach (var item in messages.GetRange(1, messages.Count - 1).Chunk(4).Where(item => item.Length == 4))
        {
            var device = GetDevice(panel, item[0]);
            var state = Enum.IsDefined(typeof(EDeviceState), item[2] & 0x1F)
                ? (EDeviceState)(item[2] & 0x1F)
                : EDeviceState.UnknownState;
            var deviceEvent = new DeviceEvent
            {
                PanelAddress = panel.Address,
                DeviceAddress = device.Address,
                OldState = device.State,
                NewState = device.State = state,
                OldFlag = device.Flag,
                NewFlag = device.Flag = (EDeviceFlag)(item[2] & 0xE0),
                DeviceType = device.DeviceType,
                Serial = device.Serial,
                AnalogSignals = new Dictionary<EAnalogType, byte>(device.AnalogSignals),
                TextForLoaded = device.TextForLoaded
            };
            device.Parameter = item[3];
            logger.Info(
                $"DeviceEvent: device {deviceEvent.PanelAddress}.{deviceEvent.DeviceAddress} oldState {deviceEvent.OldState}, newState {deviceEvent.NewState}");

            // As for zones, a message is raised only on a change of an earlier known state.
            var message = deviceEvent.OldState == null ||
                          deviceEvent.OldState == deviceEvent.NewState && deviceEvent.OldFlag == deviceEvent.NewFlag
                ? new List<Message>()
                : new List<Message> { new DeviceMessage(DateTime.Now, device) };
            list.Add((EEventType.Device, deviceEvent, message));
        }

        return list;
    }

    /// <summary>
    /// Kind 9: 23-byte chunks [device, panel, 21 bytes of cp1251 text, NUL padded].
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> ParseText(Panel panel, List<byte> message)
    {
        var newEvents = new List<(EEventType EventType, Event.Event Event)>();
        foreach (var item in message.GetRange(1, message.Count - 1).Chunk(TextChunk))
        {
            var device = GetDevice(panel, item[0]);
            device.TextForLoaded = Encoding.GetEncoding(1251).GetString(item, 2, item.Length - 2).Replace("\0", string.Empty);
            newEvents.Add((EEventType.Device, CreateEvent(panel, device)));
        }

        return newEvents;
    }

    /// <summary>
    /// Kind 34: 3-byte groups [device, panel, EPollerDeviceType].
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> UpdateDeviceType(Panel panel, List<byte> message)
    {
        var newEvents = new List<(EEventType EventType, Event.Event Event)>();
        foreach (var item in message.GetRange(1, message.Count - 1).Chunk(3).Where(item => item.Length == 3))
        {
            var device = GetDevice(panel, item[0]);
            device.DeviceType = (EPollerDeviceType)item[2];
            newEvents.Add((EEventType.Device, CreateEvent(panel, device)));
        }

        return newEvents;
    }

    /// <summary>
    /// Kind 25: [25, device, panel, count, (EAnalogType, value)...]. Ends the panel's wait when it
    /// was waiting for this device.
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> UpdateAnalogValue(Panel panel, List<byte> message, ILogger logger)
    {
        var device = GetDevice(panel, message[1]);
        var count = message[3];
        for (var i = 0; i < count && 5 + 2 * i < message.Count; i++)
        {
            device.AnalogSignals[(EAnalogType)message[4 + 2 * i]] = message[5 + 2 * i];
        }

        logger.Info($"Analog values device {panel.Address}.{device.Address}: " +
                    string.Join(", ", device.AnalogSignals.Select(item => $"{item.Key}={item.Value}")));
        EndWait(panel, device.Address);
        return new List<(EEventType EventType, Event.Event Event)>
        {
            (EEventType.AnalogSignal, CreateAnalogSignalEvent(panel, device))
        };
    }

    /// <summary>
    /// Kind 31: [31, device, panel, firmware, board version].
    /// </summary>
    public static void UpdateFirmwareBoardVersionValue(Panel panel, List<byte> message)
    {
        var device = GetDevice(panel, message[1]);
        device.Firmware = message[3];
        device.BoardVersion = message[4];
        EndWait(panel, device.Address);
    }

    /// <summary>
    /// Kind 16 subtype 7, one piece of the device list read from the panel's memory:
    /// [16, 7, s0, s1, s2, memory low, memory high, (d0, d1, d2, type, address)...]; memory 1023
    /// marks the last piece. Kind 32, the device type asked by serial: [32, s0, s1, s2, type].
    /// </summary>
    public static void UpdateUnknownDeviceInfo(Panel panel, List<byte> message)
    {
        if (message[0] == (byte)ECommand.PanelInfo)
        {
            panel.Memory = message[5] | (message[6] << 8);
            foreach (var item in message.Skip(7).Chunk(5).Where(item => item.Length == 5))
            {
                var device = GetDevice(panel, item[4]);
                device.Serial = SdkHelper.GetSerial(item, 0);
                device.DeviceType = (EPollerDeviceType)item[3];
            }

            return;
        }

        var serial = SdkHelper.GetSerial(message, 1);
        var target = panel.Devices.FirstOrDefault(item => item.Serial == serial);
        if (target != null && panel.Serial != serial)
        {
            target.DeviceType = (EPollerDeviceType)message[4];
        }
        else
        {
            panel.Type = message[4];
        }
    }

    /// <summary>
    /// The devices read by UpdateUnknownDeviceInfo: serial and device type.
    /// </summary>
    public static IEnumerable<(uint, byte)> GetSerials(Panel panel)
    {
        return panel.Devices.Where(item => item.Serial != null)
            .Select(item => (item.Serial!.Value, (byte)item.DeviceType)).ToList();
    }

    public static byte GetDeviceType(Panel panel)
    {
        return panel.Type;
    }

    public static Event.Event CreateAnalogSignalEvent(Panel panel, Device device)
    {
        return new AnalogSignalEvent
        {
            PanelAddress = panel.Address,
            DeviceAddress = device.Address,
            AnalogSignals = new Dictionary<EAnalogType, byte>(device.AnalogSignals)
        };
    }

    private static DeviceEvent CreateEvent(Panel panel, Device device)
    {
        return new DeviceEvent
        {
            PanelAddress = panel.Address,
            DeviceAddress = device.Address,
            OldState = device.State,
            NewState = device.State,
            OldFlag = device.Flag,
            NewFlag = device.Flag,
            DeviceType = device.DeviceType,
            Serial = device.Serial,
            AnalogSignals = new Dictionary<EAnalogType, byte>(device.AnalogSignals),
            TextForLoaded = device.TextForLoaded
        };
    }

    /// <summary>
    /// An unknown device address creates the device, as for zones.
    /// </summary>
    private static Device GetDevice(Panel panel, byte address)
    {
        var device = panel.Devices.FirstOrDefault(item => item.Address == address);
        if (device == null)
        {
            device = new Device { Address = address, PanelAddress = panel.Address };
            panel.Devices.Add(device);
        }

        return device;
    }

    private static void EndWait(Panel panel, byte deviceAddress)
    {
        if (panel.WaitResponseAddress == deviceAddress)
        {
            panel.WaitResponse = false;
        }
    }
}
