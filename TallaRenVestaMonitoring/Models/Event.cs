/*
 * Turns one SDK message, paired with the SDK's message type and the element it concerns, into a
 * fixed row for the events grids. The constructor picks the row's kind and text by the message's
 * subclass. Zone and device messages are judged by state and flags, system messages by the two
 * lookup lists, and panel messages by the PanelDefects mask. When an element is given, it supplies
 * the shown name and TextForLoaded.
 */
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Messages;
using EMessageType = TallaRen.Vesta.Monitoring.Enums.EMessageType;
using SdkMessageType = TallaRen.Vesta.VestaSdk.Messages.EMessageType;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// One row of the events grids: a message of the panel with the element it is about.
/// </summary>
public sealed class Event
{
    /// <summary>
    /// System messages shown as operator commands; they are checked before DefectMessages.
    /// </summary>
    private static readonly ESystemMessageType[] CommandMessages =
    [
        ESystemMessageType.EvsysResetAlarm, ESystemMessageType.EvsysStopSound, ESystemMessageType.EvsysStopSmoke,
        ESystemMessageType.EvsysTimeChange, ESystemMessageType.EvsysAutoOn, ESystemMessageType.EvsysAutoOff,
        ESystemMessageType.EvsysStartWithDelay, ESystemMessageType.EvsysStartWithoutDelay,
        ESystemMessageType.EvsysStop, ESystemMessageType.EvsysBlockZone, ESystemMessageType.EvsysUnblockZone,
        ESystemMessageType.EvsysBlockDevice, ESystemMessageType.EvsysUnblockDevice,
        ESystemMessageType.EvsysResetDevice, ESystemMessageType.EvsysStartTest, ESystemMessageType.EvsysStopTest
    ];

    /// <summary>
    /// System messages classed as defects; any other system message is Info.
    /// </summary>
    private static readonly ESystemMessageType[] DefectMessages =
    [
        ESystemMessageType.EvsysPowerMainOff, ESystemMessageType.EvsysPowerAuxOff, ESystemMessageType.EvsysNoAnswer,
        ESystemMessageType.EvsysAccBadAll, ESystemMessageType.EvsysBatteryLow,
        ESystemMessageType.EvsysRS485LoopBreak, ESystemMessageType.EvsysL1KzOn, ESystemMessageType.EvsysL2KzOn,
        ESystemMessageType.EvsysL12BreakOn, ESystemMessageType.EvsysL12LeakOn, ESystemMessageType.EvsysRS1FailOn,
        ESystemMessageType.EvsysRS2FailOn, ESystemMessageType.EvsysCfgError
    ];

    /// <summary>
    /// Panel state bits that make a panel message a defect. This test runs before the Fire test, so
    /// a code with both a defect bit and Fire is a Defect.
    /// </summary>
    private const EPanelState PanelDefects = EPanelState.ShortCircuitLine1 | EPanelState.ShortCircuitLine2 |
                                             EPanelState.BreakLine | EPanelState.LeakeLine |
                                             EPanelState.NotConnectRS1 | EPanelState.NotConnectRS2 |
                                             EPanelState.LostMainPower | EPanelState.LostReservPower |
                                             EPanelState.BreakRS | EPanelState.NotConnect;

    /// <summary>
    /// A zone in state Alarm with IsDefect set is still an Alarm, with the text "Alarm, defect".
    /// Device messages become Defect only through the Defect flag, so a state in DeviceElement's
    /// defect list without that flag is Info.
    /// </summary>
    public Event((SdkMessageType, Message) item, VestaElement? element)
    {
        var message = item.Item2;
        Id = message.Id;
        DateTime = message.DateTime;
        // Without an element, the row shows the message Id as its name and an empty TextForLoaded.
        ElementName = element?.Name ?? message.Id;
        TextForLoaded = element?.TextForLoaded ?? string.Empty;
        (Type, Text) = message switch
        {
            ZoneMessage zone => (zone.State is EZoneState.Alarm or EZoneState.AlarmAutoOff or EZoneState.Attention
                    ? EMessageType.Alarm
                    : zone.IsDefect || zone.State is EZoneState.StartFail or EZoneState.StartFail2
                        ? EMessageType.Defect
                        : EMessageType.Info,
                zone.IsDefect ? $"{zone.State}, defect" : zone.State.ToString()),
            DeviceMessage device => (device.Flag?.HasFlag(EDeviceFlag.Alarm) == true ||
                                     device.State is EDeviceState.Alarm or EDeviceState.FireIp
                    ? EMessageType.Alarm
                    : device.Flag?.HasFlag(EDeviceFlag.Defect) == true
                        ? EMessageType.Defect
                        : EMessageType.Info,
                device.State?.ToString() ?? string.Empty),
            SystemMessage system => (CommandMessages.Contains(system.Type)
                    ? EMessageType.Command
                    : DefectMessages.Contains(system.Type)
                        ? EMessageType.Defect
                        : EMessageType.Info,
                string.IsNullOrEmpty(system.Text) ? system.Type.ToString() : $"{system.Type} {system.Text}"),
            // The SDK reports a panel that stopped answering with code 1; other codes are the
            // panel's state bits.
            PanelMessage panel => (panel.Code == 1 || ((EPanelState)panel.Code & PanelDefects) != 0
                    ? EMessageType.Defect
                    : ((EPanelState)panel.Code).HasFlag(EPanelState.Fire) ? EMessageType.Alarm : EMessageType.Info,
                panel.Code == 1 ? EPanelState.NotConnect.ToString() : ((EPanelState)panel.Code).ToString()),
            _ => (EMessageType.Info, item.Item1.ToString())
        };
    }

    /// <summary>
    /// The only settable value; the constructor leaves it at zero.
    /// </summary>
    public int Number { get; set; }

    public DateTime DateTime { get; }

    public string Id { get; }

    public string ElementName { get; }

    public string TextForLoaded { get; }

    public string Text { get; }

    /// <summary>
    /// For a message of any other subclass, the kind is Info and Text is the name of the SDK
    /// message type.
    /// </summary>
    public EMessageType Type { get; }
}
