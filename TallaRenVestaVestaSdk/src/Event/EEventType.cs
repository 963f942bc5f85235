/*
 * Tags paired with Event objects; ZoneHelper's methods always use Zone.
 */
namespace TallaRen.Vesta.VestaSdk.Event;

public enum EEventType
{
	NoConnect = 0,
	Panel = 1,
	Device = 2,
	Zone = 3,
	AnalogSignal = 4,
	Flags = 5
}
