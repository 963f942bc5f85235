/*
 * ParseZoneState masks five bits and checks IsDefined, so codes 20–28 and 31 become UnknownState,
 * which five bits can never produce.
 */
namespace TallaRen.Vesta.VestaSdk.Elements.State;

public enum EZoneState
{
	Ok = 0,
	AutoOff = 1,
	AutoOn = 2,
	Attention = 3,
	Alarm = 4,
	AlarmAutoOff = 5,
	PauseCountdown = 6,
	DelayCountdown = 7,
	StartFail = 8,
	StartSuccess = 9,
	Blocked = 10,
	Init = 11,
	PauseCountdown2 = 12,
	DelayCountdown2 = 13,
	StartFail2 = 14,
	StartSuccess2 = 15,
	Activated = 16,
	NoActivated = 17,
	StopStart = 18,
	StopStart2 = 19,
	Unknown = 29,
	NotUsed = 30,

	UnknownState = 666
}
