using System;

namespace TallaRen.Vesta.VestaSdk.Elements.State;

/// <summary>
/// Upper three bits of a device status byte; the lower bits carry the state code.
/// </summary>
[Flags]
public enum EDeviceFlag
{
	None = 0, // 0
	Defect = 32, // 0x20 1 << 5 - неисправность
	Atten = 64, // 0x40 1 << 6 - требование
	Alarm = 128 // 0x80 1 << 7 - пожар
}
