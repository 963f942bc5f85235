/*
 * Three values, 0 to 2; Green, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum ELedColor
{
    Green = 0,
    Red = 1,
    Yellow = 2
}
