/*
 * Records one moment of a device as a read-only log entry: the constructor reads the device's
 * address, state, flag, parameter, type and text once, and the entry is keyed by panel and device
 * address.
 */
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Messages;

/// <summary>
/// A device changed state; the device's values are copied at the time of the message.
/// </summary>
public sealed class DeviceMessage : Message
{
    /// <summary>
    /// For panel 2 and device 15, the Id passed to the base is "Device2.15".
    /// </summary>
    public DeviceMessage(DateTime dateTime, Device device) : base(dateTime, $"Device{device.PanelAddress}.{device.Address}")
    {
        PanelAddress = device.PanelAddress;
        DeviceAddress = device.Address;
        State = device.State;
        Flag = device.Flag;
        Parameter = device.Parameter;
        DeviceType = device.DeviceType;
        TextForLoaded = device.TextForLoaded;
    }

    public byte PanelAddress { get; }
    public byte DeviceAddress { get; }
    public EDeviceState? State { get; }
    public EDeviceFlag? Flag { get; }
    public byte Parameter { get; }
    public EPollerDeviceType DeviceType { get; }
    public string TextForLoaded { get; }
}
