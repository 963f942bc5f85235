/*
 * Seventeen values numbered 0 to 16 in order, with no gaps or shared values; InhibitionFireMzpz,
 * at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EActionScript
{
    InhibitionFireMzpz = 0,
    StartTimer = 1,
    ArmingDisarming = 2,
    Disable = 3,
    Alarm = 4,
    Reset = 5,
    PlaceUnderGuard = 6,
    Restore = 7,
    Mute = 8,
    Turn = 9,
    ControlPanelRelay = 10,
    ChangeGuardPanel = 11,
    DisablePanel = 12,
    TacticOfExecution = 13,
    Off = 14,
    Set = 15,
    TimerOff = 16
}
