/*
 * Holds the monitoring's view of one panel, which the helpers read and overwrite as frames arrive.
 * A kind 5 record refreshes the states, counts and bit flags, while CreateEvent turns the current
 * values into a PanelEvent for text, command and notice frames. Zones and Devices grow as
 * configuration or state records name new addresses.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;

namespace TallaRen.Vesta.VestaSdk.Elements;

/// <summary>
/// One panel (or other device on the chain) as the monitoring sees it; Address is its bus address
/// and Serial its 24-bit serial number.
/// </summary>
public sealed class Panel
{
    public byte Address { get; set; }
    public uint Serial { get; set; }
    public bool IsPanel { get; set; }
    public bool PanelLoading { get; set; }
    public bool ZoneLoaded { get; set; }
    public bool DeviceLoaded { get; set; }
    /// <summary>
    /// Set for every asked panel before a request frame goes out. A kind 25 or 31 answer clears it
    /// only when its device address equals WaitResponseAddress.
    /// </summary>
    public bool WaitResponse { get; set; }
    public byte WaitResponseAddress { get; set; }
    public DateTime LastUpdate { get; set; }
    public uint Version { get; set; }
    public uint Format { get; set; }
    public byte Type { get; set; }
    public uint? NextSerial { get; set; }
    public string AccessKey { get; set; } = string.Empty;
    public int Memory { get; set; }
    /// <summary>
    /// Null until the first kind 5 record. While it is null, ParsePanelEvent reports the old flag
    /// values as null and raises no messages.
    /// </summary>
    public EPanelState? States { get; set; }
    public uint Flags { get; set; }
    public int AlarmCount { get; set; }
    public int DefectCount { get; set; }
    public int BlockedCount { get; set; }
    public bool IsLossMainPower { get; set; }
    public bool IsLossReservePower { get; set; }
    public bool IsAccessLevel2 { get; set; }
    public bool IsWriteConfig { get; set; }
    public bool IsConfigHasError { get; set; }
    public bool IsLossConnectRS1 { get; set; }
    public bool IsLossConnectRS2 { get; set; }
    public bool PowerOn { get; set; }
    public List<Zone> Zones { get; } = new();
    public List<Device> Devices { get; } = new();
    public string TextForLoaded { get; set; } = string.Empty;

    /// <summary>
    /// The panel's current values as a change event (old values unknown).
    /// </summary>
    public PanelEvent CreateEvent()
    {
        // The old values are left unset, so this event carries no change to compare. A null States
        // is reported as Ok.
        return new PanelEvent
        {
            Address = Address,
            Serial = Serial,
            NewStates = States ?? EPanelState.Ok,
            AlarmCount = AlarmCount,
            DefectCount = DefectCount,
            BlockedCount = BlockedCount,
            IsLossMainPowerNew = IsLossMainPower,
            IsLossReservePowerNew = IsLossReservePower,
            IsAccessLevel2New = IsAccessLevel2,
            IsWriteConfigNew = IsWriteConfig,
            IsConfigHasError = IsConfigHasError,
            IsLossConnectRS1New = IsLossConnectRS1,
            IsLossConnectRS2New = IsLossConnectRS2,
            PowerOnNew = PowerOn,
            TextForLoaded = TextForLoaded
        };
    }
}
