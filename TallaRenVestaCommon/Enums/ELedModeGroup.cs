/*
 * The groups that ELedMode members are filed under; None, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum ELedModeGroup
{
    None = 0,
    Device = 1,
    Zone = 2
}
