/*
 * Event payload that carries a map of analog readings for one device, which is identified by its
 * panel address and device address.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Event;

public sealed class AnalogSignalEvent : Event
{
    public byte PanelAddress { get; set; }
    public byte DeviceAddress { get; set; }
    public Dictionary<EAnalogType, byte> AnalogSignals { get; set; } = new();
}
