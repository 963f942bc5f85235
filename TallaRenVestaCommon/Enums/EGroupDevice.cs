/*
 * Three values: None 0, Single 1, Multi 2; None is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EGroupDevice
{
    None = 0,
    Single = 1,
    Multi = 2
}
