/*
 * Four values, 0 to 3; Fire, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EExitTypeSignalGroup
{
    Fire = 0,
    Technological = 1,
    Defect = 2,
    Control = 3
}
