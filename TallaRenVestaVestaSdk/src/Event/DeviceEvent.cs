/*
 * Event payload for a change to a device. The old and new state and flag pairs are nullable, so a
 * first report can give a new value with no old one, as the fake monitor does at startup.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Event;

public sealed class DeviceEvent : Event
{
    public byte PanelAddress { get; set; }
    public byte DeviceAddress { get; set; }
    public EDeviceState? OldState { get; set; }
    public EDeviceState? NewState { get; set; }
    public EDeviceFlag? OldFlag { get; set; }
    public EDeviceFlag? NewFlag { get; set; }
    public EPollerDeviceType DeviceType { get; set; }
    public uint? Serial { get; set; }
    public Dictionary<EAnalogType, byte> AnalogSignals { get; set; } = new();

    public string TextForLoaded { get; set; } = string.Empty;
}
