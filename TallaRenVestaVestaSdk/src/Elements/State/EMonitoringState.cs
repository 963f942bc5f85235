/*
 * Each Read value includes the Connect bit (4): 12 = 4|8, 20 = 4|16, 36 = 4|32.
 */
using System;

namespace TallaRen.Vesta.VestaSdk.Elements.State;

[Flags]
public enum EMonitoringState
{
	NoConnect = 1,
	Init = 2,
	Connect = 4,
	ReadEvent = 12,
	ReadText = 20,
	ReadType = 36

}
