// Stand-in for the fire panel device: the simulated installation behind the PanelStub server.
// A main panel (the one on the SDK's link), a second panel and a keyboard on its serial chain, the
// panels with a few zones and devices, names in code page 1251, an access key, an event archive
// with dates, analog values, firmware and board versions and device types by serial. Commands
// change this state.
namespace PanelStub;

public sealed class SimZone
{
    public byte Address { get; init; }
    /// <summary>Zone state code (0-31, as the panel sends it in bits 0-4).</summary>
    public byte State { get; set; }
    public bool Defect { get; set; }
    public byte Parameter { get; set; }
    /// <summary>Automatic start on (the state an alarm falls back to is AutoOn, else AutoOff).</summary>
    public bool Auto { get; set; } = true;
    public string Name { get; init; } = string.Empty;
}

public sealed class SimDevice
{
    public byte Address { get; init; }
    /// <summary>Device state code (0-31, bits 0-4 of the state byte).</summary>
    public byte State { get; set; }
    /// <summary>Device flags (bits 5-7: defect, attention, alarm).</summary>
    public byte Flag { get; set; }
    public byte Parameter { get; set; }
    public byte StateBeforeBlock { get; set; }
    public uint Serial { get; init; }
    public byte Type { get; init; }
    public string Name { get; init; } = string.Empty;
    public byte Firmware { get; init; }
    public byte Board { get; init; }
    /// <summary>Analog readings: analog type code → value.</summary>
    public Dictionary<byte, byte> Analog { get; } = new();
}

/// <summary>One archive entry: message type, time and four data bytes.</summary>
public sealed record SimEvent(byte Type, DateTime Time, byte A, byte B, byte C, byte D);

public sealed class SimPanel
{
    public byte Address { get; set; }
    public uint Serial { get; init; }
    public byte Type { get; init; } = Installation.PanelType;
    public byte Version { get; init; }
    public byte Format { get; init; }
    public uint NextSerial { get; init; }
    public string Name { get; init; } = string.Empty;
    public byte[] AccessKey { get; init; } = new byte[8];
    public List<SimZone> Zones { get; } = new();
    public List<SimDevice> Devices { get; } = new();
    public List<SimEvent> Archive { get; } = new();
    public int ArchiveSize { get; init; } = 1000;
    public bool SoundOff { get; set; }
    /// <summary>Power and link bits of the panel state record (bit 7 = just powered on).</summary>
    public byte Bits { get; set; } = 0x80;
}

public sealed class Installation
{
    public const byte PanelType = 16;

    // Zone state codes used by the simulation.
    public const byte ZoneAutoOff = 1, ZoneAutoOn = 2, ZoneAttention = 3, ZoneAlarm = 4, ZoneAlarmAutoOff = 5,
        ZonePause = 6, ZoneDelay = 7, ZoneStartFail = 8, ZoneStarted = 9, ZoneBlocked = 10;

    // Device state codes and flags used by the simulation.
    public const byte DeviceOk = 0, DeviceExitActive = 9, DeviceExitOff = 10, DeviceBlock = 12, DeviceFireIp = 15,
        DeviceAlarm = 16;
    public const byte FlagDefect = 0x20, FlagAttention = 0x40, FlagAlarm = 0x80;

    // Archive message types and system message codes.
    public const byte EvSystem = 1, EvDevice = 2, EvZone = 6, EvPanel = 9;
    public const ushort SysPowerOn = 0, SysResetAlarm = 2, SysTimeChange = 13, SysAutoOn = 34, SysAutoOff = 35;

    public List<SimPanel> Panels { get; } = new();

    public SimPanel Main => Panels[0];

    /// <summary>Set by the SetTime command: the panel clock runs this far from the host clock.</summary>
    public TimeSpan ClockOffset { get; set; }

    public DateTime Now => DateTime.Now + ClockOffset;

    /// <summary>
    /// The small default installation: main panel 1 (serial 15903941, every serial byte with its top
    /// bit set), panel 2 (serial 15900202) behind it and a keyboard (serial 10200303, address 3) that
    /// ends the chain. The panels' serials lie in the configuration catalogue's panel range and the
    /// keyboard's in its keyboard range, so the Configurator's search sees panels and a keyboard; the
    /// keyboard answers the type request with its model's code (DC3232, 142). The devices' serials
    /// are those of catalogue models: smoke detectors in the IPD range, a heat detector in the IPT
    /// range, an AMK and an AVO output module.
    /// </summary>
    public static Installation CreateDefault()
    {
        var installation = new Installation();
        var main = new SimPanel
        {
            Address = 1, Serial = 15903941, Version = 23, Format = 5, NextSerial = 15900202, Name = "Пульт главный",
            AccessKey = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 }
        };
        main.Zones.Add(new SimZone { Address = 1, State = ZoneAutoOn, Name = "Зона 1 Холл" });
        main.Zones.Add(new SimZone { Address = 2, State = ZoneAlarm, Parameter = 3, Name = "Зона 2 Склад" });
        main.Zones.Add(new SimZone { Address = 3, State = ZoneAutoOff, Auto = false, Defect = true, Name = "Зона 3 Офис" });
        main.Devices.Add(Device(1, 100101, 0x19, "ИП дымовой 1", DeviceOk, 0, 12, 3, (1, 24), (2, 3), (3, 7)));
        main.Devices.Add(Device(2, 9000102, 0x1E, "ИП тепловой 2", DeviceOk, FlagDefect, 11, 2, (1, 26)));
        main.Devices.Add(Device(3, 15000103, 0x05, "Модуль реле 3", DeviceExitOff, 0, 7, 1));
        var second = new SimPanel
        {
            Address = 2, Serial = 15900202, Version = 21, Format = 4, NextSerial = 10200303, Name = "Пульт этажа 2",
            AccessKey = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 }
        };
        second.Zones.Add(new SimZone { Address = 1, State = ZoneAutoOn, Name = "Этаж 2 Коридор" });
        second.Zones.Add(new SimZone { Address = 2, State = ZoneAutoOn, Name = "Этаж 2 Серверная" });
        second.Devices.Add(Device(1, 100201, 0x19, "ИП дымовой 21", DeviceOk, 0, 12, 3, (1, 22), (2, 1)));
        second.Devices.Add(Device(2, 14500202, 0x07, "Оповещатель 22", DeviceExitOff, 0, 5, 1));
        var keyboard = new SimPanel { Address = 3, Serial = 10200303, Type = 142, Version = 3, Format = 1, Name = "Клавиатура 3" };
        installation.Panels.Add(main);
        installation.Panels.Add(second);
        installation.Panels.Add(keyboard);

        // 30 archive entries per panel, one every 6 hours up to now, oldest first.
        foreach (var panel in installation.Panels.Where(panel => panel != keyboard))
        {
            var start = DateTime.Now.AddHours(-6 * 30);
            for (var i = 0; i < 30; i++)
            {
                var time = start.AddHours(6 * i);
                panel.Archive.Add((i % 3) switch
                {
                    0 => new SimEvent(EvZone, time, panel.Zones[i % panel.Zones.Count].Address, panel.Address, ZoneAutoOn, 0),
                    1 => new SimEvent(EvDevice, time, panel.Devices[i % panel.Devices.Count].Address, panel.Address, DeviceOk, 0),
                    _ => new SimEvent(EvSystem, time, (byte)SysPowerOn, 0, panel.Address, 0)
                });
            }
        }

        return installation;
    }

    public SimPanel? PanelByAddress(int address) => Panels.FirstOrDefault(item => item.Address == address);

    public SimPanel? PanelBySerial(uint serial) => Panels.FirstOrDefault(item => item.Serial == serial);

    private static SimDevice Device(byte address, uint serial, byte type, string name, byte state, byte flag,
        byte firmware, byte board, params (byte Type, byte Value)[] analog)
    {
        var device = new SimDevice
        {
            Address = address, Serial = serial, Type = type, Name = name, State = state, Flag = flag,
            Firmware = firmware, Board = board
        };
        foreach (var (analogType, value) in analog)
        {
            device.Analog[analogType] = value;
        }

        return device;
    }
}
