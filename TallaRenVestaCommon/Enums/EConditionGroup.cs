/*
 * Four values, 0 to 3; Main, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EConditionGroup
{
    Main = 0,
    Alarms = 1,
    States = 2,
    Additional = 3
}
