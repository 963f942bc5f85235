/*
 * Byte command codes exchanged with a panel, mostly in request and reply pairs such as GetZoneText
 * 0x0A and ZoneText 0x0B. Codes 0x0D, 0x12–0x14 and 0x1B have no member, so a byte with one of
 * those values cast to this enum prints as a number.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk.Elements;

enum ECommand : byte
{
        NewDeviceState = 0x01,
        DeviceState = 0x02,
        NewZoneState = 0x03,
        ZoneState = 0x04,
        PanelState = 0x05,
        GetZoneState = 0x06,
        GetDeviceState = 0x07,
        GetDeviceText = 0x08,
        DeviceText = 0x09,
        GetZoneText = 0x0A,
        ZoneText = 0x0B,
        PanelCommand = 0x0C,
        PanelMessage = 0x0E,
        GetPanelInfo = 0x0F,
        PanelInfo = 0x10,
        FirstPackage = 0x11,
        PanelConfig = 0x15,
        GetEvent = 0X16,
        Event = 0x17,
        SetTime = 0x18,
        AnalogValue = 0x19,
        GetAnalogValue = 0x1A,
        GetPanelText = 0x1C,
        PanelText = 0x1D,
        GetDeviceFirmware = 0x1E,
        DeviceFirmware = 0x1F,
        GetUnknownDeviceInfo = 0x20,
        GetDeviceType = 0x21,
        DeviceType = 0x22,
        /// <summary>
        /// These four aliases reuse existing values, so Enum.ToString on 0x08, 0x0A, 0x1C or 0x1E
        /// may return either name.
        /// </summary>
        GetStatesDevice = GetDeviceText,
        GetStatesZone = GetZoneText,
        GetPanelConfig = GetPanelText,
        GetFirmwareBoardVersionValue = GetDeviceFirmware,
}
