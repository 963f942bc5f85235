/*
 * Analog reading kinds, used as keys in the dictionary IPanelSdk.GetAnalogValue returns; None is
 * zero.
 */
namespace TallaRen.Vesta.VestaSdk.Elements.State;

public enum EAnalogType : byte
{
	None = 0,
	Temp = 1,
	Smoke = 2,
	Dustiness = 3,
	AMK = 4,
	IPDL = 5,
	IPDASmoke = 6,
	IPDAFlow = 7,
	Privod = 8,
	SHU = 9
}
