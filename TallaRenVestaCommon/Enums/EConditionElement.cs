/*
 * Thirteen values numbered 0 to 12, with no gaps or shared values.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EConditionElement
{
    Tactic = 0,
    Timer = 1,
    Flag = 2,
    Device = 3,
    Ray = 4,
    Group = 5,
    OnOffElement = 6,
    Panel = 7,
    Bit = 8,
    Logic = 9,
    OnOff = 10,
    Keyboard = 11,
    IC = 12
}
