/*
 * Unassigned members count up from Ok = 0, so DoesntWork is 20 and values 21–28 have no name.
 */
namespace TallaRen.Vesta.VestaSdk.Elements.State;

public enum EDeviceState
{
	Ok = 0,
	NotConnect,
	Dust,
	BadNet,
	BadNetCs,
	BadNetBrake,
	Test,
	PreDust,
	ReRequest,
	ExitActive,
	ExitOff,
	Bad,
	Block,
	UnknownType,
	Init,
	FireIp,
	Alarm,
	NoPower,
	FailAddress,
	UnknownProtocol,
	DoesntWork,
	Undefined = 29,
	CodeState = 30,
	NotPolled = 31,
	UnknownState = 666
}
