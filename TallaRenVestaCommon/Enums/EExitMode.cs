/*
 * Twenty-three values numbered 0 to 22 with no gaps or shared values; Both, at 0, is what an unset
 * field holds.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EExitMode
{
    Both = 0,
    Zone = 1,
    Point = 2,
    Open = 3,
    Close = 4,
    Off = 5,
    All = 6,
    Arm = 7,
    NoControl = 8,
    Add = 9,
    Replace = 10,
    WarningSound = 11,
    WarningLight = 12,
    Critical = 13,
    EnableExit = 14,
    DisableExit = 15,
    BreakSignalAnalize = 16,
    BreakAndShortSignalAnalize = 17,
    ConfirmationAlarm = 18,
    Default = 19,
    Blinking = 20,
    Active = 21,
    Passive = 22
}
