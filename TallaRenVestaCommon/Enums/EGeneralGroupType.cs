namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// General group types; 3 is the failure group that MovePS reads, which no code names.
/// </summary>
public enum EGeneralGroupType
{
    Alarm = 0,
    FireFighting = 1,
    FireAutomatics = 2,
    PartialAlarm = 4
}
