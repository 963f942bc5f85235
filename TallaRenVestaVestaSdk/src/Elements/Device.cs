/*
 * Holds the state of one device on a panel, found by its PanelAddress and Address. The fake
 * monitor creates these and changes their State, and the [JsonObject] attribute lets
 * Newtonsoft.Json serialize them.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;
using Newtonsoft.Json;
// ReSharper disable InconsistentNaming

namespace TallaRen.Vesta.VestaSdk.Elements;

[JsonObject]
public sealed class Device
{
    public byte Address { get; set; }
    public byte PanelAddress { get; set; }
    public EDeviceState? State { get; set; }
    public EDeviceFlag? Flag { get; set; }
    public Dictionary<EAnalogType, byte> AnalogSignals { get; } = new();
    public byte Parameter { get; set; }
    public byte Firmware { get; set; }
    public byte BoardVersion { get; set; }
    public uint? Serial { get; set; }
    public EPollerDeviceType DeviceType { get; set; }
    public string TextForLoaded { get; set; } = string.Empty;
}
