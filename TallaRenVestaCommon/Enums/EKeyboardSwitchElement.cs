/*
 * Six values, 0 to 5, with no shared values; Entry, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EKeyboardSwitchElement
{
    Entry = 0,
    EntryAndExit = 1,
    Exit = 2,
    Group = 3,
    Ray = 4,
    RayAndGroup = 5
}
