using System.Text;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;
using SdkHelper = TallaRen.Vesta.VestaSdk.Helper;

namespace TallaRen.Vesta.VestaSdk.Elements.Helper;

/// <summary>
/// Reads the panel records of a change frame and builds the bulk requests of the initial load.
/// </summary>
internal static class PanelHelper
{
    private const int TextChunk = 23;

    /// <summary>
    /// Length of one archive event record: [EMessageType, 6 date bytes, 4 data bytes].
    /// </summary>
    private const int EventRecord = 11;

    /// <summary>
    /// Kind 5: [5, s0, s1, s2, states low, states high, flags low, flags high, alarm count,
    /// defect count, blocked count, bits]; bits: 0 main power lost, 1 reserve power lost, 2 access
    /// level 2, 3 configuration being written, 4 configuration error, 5 RS-485-1 lost, 6 RS-485-2
    /// lost, 7 power on.
    /// </summary>
    public static List<(EEventType EventType, Event.Event Event, List<Message> Message)> ParsePanelEvent(
        Panel panel, List<byte> message, ILogger logger)
    {
        var known = panel.States != null;
        var panelEvent = new PanelEvent
        {
            Address = panel.Address,
            Serial = panel.Serial = SdkHelper.GetSerial(message, 1),
            OldStates = panel.States ?? EPanelState.Ok,
            NewStates = (EPanelState)(message[4] | (message[5] << 8)),
            AlarmCount = panel.AlarmCount = message[8],
            DefectCount = panel.DefectCount = message[9],
            BlockedCount = panel.BlockedCount = message[10],
            IsLossMainPowerOld = known ? panel.IsLossMainPower : null,
            IsLossMainPowerNew = panel.IsLossMainPower = (message[11] & 1) != 0,
            IsLossReservePowerOld = known ? panel.IsLossReservePower : null,
            IsLossReservePowerNew = panel.IsLossReservePower = (message[11] & 2) != 0,
            IsAccessLevel2Old = known ? panel.IsAccessLevel2 : null,
            IsAccessLevel2New = panel.IsAccessLevel2 = (message[11] & 4) != 0,
            IsWriteConfigOld = known ? panel.IsWriteConfig : null,
            IsWriteConfigNew = panel.IsWriteConfig = (message[11] & 8) != 0,
            IsConfigHasError = panel.IsConfigHasError = (message[11] & 16) != 0,
            IsLossConnectRS1Old = known ? panel.IsLossConnectRS1 : null,
            IsLossConnectRS1New = panel.IsLossConnectRS1 = (message[11] & 32) != 0,
            IsLossConnectRS2Old = known ? panel.IsLossConnectRS2 : null,
            IsLossConnectRS2New = panel.IsLossConnectRS2 = (message[11] & 64) != 0,
            PowerOnOld = known ? panel.PowerOn : null,
            PowerOnNew = panel.PowerOn = (message[11] & 128) != 0,
            TextForLoaded = panel.TextForLoaded
        };
        panel.States = panelEvent.NewStates;
        panel.Flags = (uint)(message[6] | (message[7] << 8));
        logger.Info($"PanelEvent: panel {panel.Address} serial {panel.Serial} states {panelEvent.NewStates} flags {panel.Flags}");

        var messages = new List<Message>();
        if (known)
        {
            if (panelEvent.OldStates != panelEvent.NewStates)
            {
                messages.Add(new PanelMessage(DateTime.Now, panel.Address, (int)panelEvent.NewStates));
            }

            AddSystemMessage(messages, panel, panelEvent.IsLossMainPowerOld, panelEvent.IsLossMainPowerNew,
                ESystemMessageType.EvsysPowerMainOff, ESystemMessageType.EvsysPowerMainOn);
            AddSystemMessage(messages, panel, panelEvent.IsLossReservePowerOld, panelEvent.IsLossReservePowerNew,
                ESystemMessageType.EvsysPowerAuxOff, ESystemMessageType.EvsysPowerAuxOn);
            AddSystemMessage(messages, panel, panelEvent.IsLossConnectRS1Old, panelEvent.IsLossConnectRS1New,
                ESystemMessageType.EvsysRS1FailOn, ESystemMessageType.EvsysRS1FailOff);
            AddSystemMessage(messages, panel, panelEvent.IsLossConnectRS2Old, panelEvent.IsLossConnectRS2New,
                ESystemMessageType.EvsysRS2FailOn, ESystemMessageType.EvsysRS2FailOff);
        }

        return new List<(EEventType EventType, Event.Event Event, List<Message> Message)>
        {
            (EEventType.Panel, panelEvent, messages)
        };
    }

    /// <summary>
    /// Kind 12, a client command as sent: [12, code, element address, panel address]. It gives the
    /// system message of the command (none for codes without one).
    /// </summary>
    public static (EEventType EventType, Event.Event Event, List<Message> Message) ParsePanelCommand(Panel panel, List<byte> message)
    {
        var messages = new List<Message>();
        ESystemMessageType? type = message[1] switch
        {
            0 => ESystemMessageType.EvsysResetAlarm,
            3 => ESystemMessageType.EvsysAutoOn,
            4 => ESystemMessageType.EvsysAutoOff,
            5 => ESystemMessageType.EvsysStartWithDelay,
            6 => ESystemMessageType.EvsysStartWithoutDelay,
            7 => ESystemMessageType.EvsysStop,
            8 => ESystemMessageType.EvsysBlockZone,
            9 => ESystemMessageType.EvsysUnblockZone,
            10 => ESystemMessageType.EvsysBlockDevice,
            11 => ESystemMessageType.EvsysUnblockDevice,
            12 => ESystemMessageType.EvsysStopSound,
            14 => ESystemMessageType.EvsysResetDevice,
            15 => ESystemMessageType.EvsysStartTest,
            16 => ESystemMessageType.EvsysStopTest,
            _ => null
        };
        if (type != null)
        {
            messages.Add(new SystemMessage(DateTime.Now, message[3], type.Value,
                message[2] == 0 ? string.Empty : $"{message[3]}.{message[2]}"));
        }

        return (EEventType.Panel, panel.CreateEvent(), messages);
    }

    /// <summary>
    /// Kind 14, a notice of the panel itself: [14, bits], bit 7 = the panel has just been powered
    /// on, bit 4 = its configuration has an error.
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> ParsePanelMessage(Panel panel, List<byte> message, ILogger logger)
    {
        var panelEvent = panel.CreateEvent();
        panelEvent.PowerOnOld = panel.PowerOn;
        panelEvent.PowerOnNew = panel.PowerOn = (message[1] & 128) != 0;
        panelEvent.IsConfigHasError = panel.IsConfigHasError = (message[1] & 16) != 0;
        logger.Info($"Panel message: panel {panel.Address} power on {panel.PowerOn}");
        return new List<(EEventType EventType, Event.Event Event)> { (EEventType.Panel, panelEvent) };
    }

    /// <summary>
    /// Kind 21, the panel's configuration: [21, zone bytes, device bytes, zone bitmask...,
    /// device bitmask...]; bit b of byte i stands for address 8i+b+1. New zones and devices are
    /// added without a state, and the panel counts as loaded.
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> ParsePanelConfig(Panel panel, List<byte> message, ILogger logger)
    {
        var newEvents = new List<(EEventType EventType, Event.Event Event)>();
        var zoneBytes = message[1];
        var deviceBytes = message[2];
        for (var i = 0; i < zoneBytes; i++)
        {
            for (var b = 0; b < 8; b++)
            {
                if (ZoneHelper.IsZoneExits(panel, message, i, b))
                {
                    newEvents.Add(ZoneHelper.AddZone(panel, i, b));
                }
            }
        }

        for (var i = 0; i < deviceBytes; i++)
        {
            for (var b = 0; b < 8; b++)
            {
                var address = (byte)(8 * i + b + 1);
                if ((message[3 + zoneBytes + i] & (1 << b)) == 0 || panel.Devices.Any(item => item.Address == address))
                {
                    continue;
                }

                panel.Devices.Add(new Device { Address = address, PanelAddress = panel.Address });
                newEvents.Add((EEventType.Device, new DeviceEvent { PanelAddress = panel.Address, DeviceAddress = address }));
            }
        }

        panel.ZoneLoaded = true;
        panel.DeviceLoaded = true;
        logger.Info($"Panel config: panel {panel.Address} zones {panel.Zones.Count} devices {panel.Devices.Count}");
        return newEvents;
    }

    /// <summary>
    /// Kind 29: 23-byte chunks [panel address, 0, 21 bytes of cp1251 text].
    /// </summary>
    public static IEnumerable<(EEventType EventType, Event.Event Event)> ParseText(List<Panel> panels, List<byte> message)
    {
        var newEvents = new List<(EEventType EventType, Event.Event Event)>();
        foreach (var item in message.GetRange(1, message.Count - 1).Chunk(TextChunk))
        {
            var panel = panels.FirstOrDefault(it => it.Address == item[0]);
            if (panel == null)
            {
                continue;
            }

            panel.TextForLoaded = Encoding.GetEncoding(1251).GetString(item, 2, item.Length - 2).Replace("\0", string.Empty);
            newEvents.Add((EEventType.Panel, panel.CreateEvent()));
        }

        return newEvents;
    }

    /// <summary>
    /// Kind 23 with index 0xFFFF: [23, 255, 255, size low, size high, next low, next high] gives the
    /// archive size and the index that the next event will take.
    /// </summary>
    public static (int, int) GetEventInfo(List<byte> message)
    {
        return (message[3] | (message[4] << 8), message[5] | (message[6] << 8));
    }

    /// <summary>
    /// Kind 23, a block of the archive: [23, index low, index high, count, records...], newest
    /// first, index, index-1 ... (wrapping through maxEventCount). When lastReadEvent differs from
    /// index only the records newer than lastReadEvent are taken. The bool is false when the
    /// block reached the start of the archive (fewer records than a full block, or an empty one).
    /// </summary>
    public static (IEnumerable<(EMessageType, Message)>, bool) ParseMessages(List<byte> message, int lastReadEvent,
        int eventIndex, int maxEventCount, ILogger logger)
    {
        var count = message[3];
        int take = count;
        if (lastReadEvent != eventIndex && maxEventCount > 0)
        {
            take = Math.Min(count, ((eventIndex - lastReadEvent) % maxEventCount + maxEventCount) % maxEventCount);
        }

        var result = new List<(EMessageType, Message)>();
        var full = count == SdkHelper.EventBlockSize;
        for (var i = 0; i < take && 4 + (i + 1) * EventRecord <= message.Count; i++)
        {
            var record = message.GetRange(4 + i * EventRecord, EventRecord);
            var dateTime = SdkHelper.GetDateTime(record, 1);
            var type = (EMessageType)record[0];
            switch (type)
            {
                case EMessageType.None:
                    full = false;
                    break;
                case EMessageType.EvSystemChange:
                    result.Add((type, new SystemMessage(dateTime, record[9], (ESystemMessageType)(record[7] | (record[8] << 8)), string.Empty)));
                    break;
                case EMessageType.EvDeviceChange:
                    var device = new Device
                    {
                        Address = record[7],
                        PanelAddress = record[8],
                        State = Enum.IsDefined(typeof(EDeviceState), record[9] & 0x1F) ? (EDeviceState)(record[9] & 0x1F) : EDeviceState.UnknownState,
                        Flag = (EDeviceFlag)(record[9] & 0xE0),
                        Parameter = record[10]
                    };
                    result.Add((type, new DeviceMessage(dateTime, device)));
                    break;
                case EMessageType.EvZoneChange:
                    result.Add((type, new ZoneMessage(dateTime, record[8], record[7],
                        Enum.IsDefined(typeof(EZoneState), record[9] & 0x1F) ? (EZoneState)(record[9] & 0x1F) : EZoneState.UnknownState,
                        (record[9] & 0x80) != 0)));
                    break;
                case EMessageType.EvPanelChange:
                    result.Add((type, new PanelMessage(dateTime, record[7], record[8] | (record[9] << 8))));
                    break;
                default:
                    logger.Warn($"Event {eventIndex - i} of type {type} is skipped");
                    break;
            }
        }

        return (result, full);
    }

    /// <summary>
    /// Asks each panel for its configuration (kind 21): one GetPanelInfo record
    /// [panel address, PanelConfig] per panel.
    /// </summary>
    public static void GetConfig(List<Panel> panels, byte address, ICommander commander, ref byte seq,
        ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = panels.Select(panel => (ECommand.GetPanelInfo, new List<byte> { panel.Address, (byte)ECommand.PanelConfig })).ToList();
        Send(records, panels, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    /// <summary>
    /// Asks for device states (kind 2): per panel one GetDeviceState record of (device, panel) pairs.
    /// </summary>
    public static void GetStatusesDevices(List<Device> devices, byte address, List<Panel> panels, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = devices.GroupBy(item => item.PanelAddress)
            .Select(group => (ECommand.GetDeviceState, Pairs(group.Select(item => (item.Address, item.PanelAddress))))).ToList();
        Send(records, panels, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    /// <summary>
    /// Asks for zone states (kind 4): per panel one GetZoneState record of (zone, panel) pairs.
    /// </summary>
    public static void GetStatusesZones(List<Zone> zones, byte address, List<Panel> panels, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = zones.GroupBy(item => item.PanelAddress)
            .Select(group => (ECommand.GetZoneState, Pairs(group.Select(item => (item.Address, item.PanelAddress))))).ToList();
        Send(records, panels, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    /// <summary>
    /// Asks for device names (kind 9).
    /// </summary>
    public static void UpdateNameDevices(List<Device> devices, byte address, Panel panel, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = new List<(ECommand, List<byte>)>
        {
            (ECommand.GetDeviceText, Pairs(devices.Select(item => (item.Address, panel.Address))))
        };
        Send(records, new List<Panel> { panel }, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    /// <summary>
    /// Asks for zone names (kind 11).
    /// </summary>
    public static void UpdateNameZones(List<Zone> zones, byte address, Panel panel, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = new List<(ECommand, List<byte>)>
        {
            (ECommand.GetZoneText, Pairs(zones.Select(item => (item.Address, panel.Address))))
        };
        Send(records, new List<Panel> { panel }, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    /// <summary>
    /// Asks for device types (kind 34).
    /// </summary>
    public static void UpdateTypeDevices(List<Device> devices, byte address, Panel panel, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        var records = new List<(ECommand, List<byte>)>
        {
            (ECommand.GetDeviceType, Pairs(devices.Select(item => (item.Address, panel.Address))))
        };
        Send(records, new List<Panel> { panel }, address, commander, ref seq, ref waitResponse, ref needRequestCount, connectAddress);
    }

    private static List<byte> Pairs(IEnumerable<(byte Element, byte Panel)> pairs)
    {
        return pairs.SelectMany(item => new[] { item.Element, item.Panel }).ToList();
    }

    /// <summary>
    /// Marks the asked panels as waiting before the frame goes out, so that an early answer cannot
    /// be missed. The wait ends once fewer than needRequestCount panels still wait; with 1 that is
    /// when every asked panel has answered, so Connect is not reached while an answer is pending.
    /// </summary>
    private static void Send(List<(ECommand, List<byte>)> records, List<Panel> panels, byte address, ICommander commander,
        ref byte seq, ref bool waitResponse, ref int needRequestCount, byte connectAddress)
    {
        panels.ForEach(item => item.WaitResponse = true);
        needRequestCount = 1;
        waitResponse = true;
        var command = CommandHelper.SendMessageCommand(records, address, ref seq, connectAddress);
        commander.SendCommand(command, address);
    }

    private static void AddSystemMessage(List<Message> messages, Panel panel, bool? oldValue, bool newValue,
        ESystemMessageType onSet, ESystemMessageType onClear)
    {
        if (oldValue != null && oldValue != newValue)
        {
            messages.Add(new SystemMessage(DateTime.Now, panel.Address, newValue ? onSet : onClear, string.Empty));
        }
    }
}
