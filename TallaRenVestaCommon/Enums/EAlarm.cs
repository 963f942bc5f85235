namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Alarm response modes; 2 was a removed option that RemoveAlarmIsBadOptionFromEntryDevices rewrote to 0, so it stays unused.
/// </summary>
public enum EAlarm
{
    No = 0,
    OFF = 1,
    On = 3,
    Off = 4,
    NotSend = 5,
    NoActiveAlways = 6,
    Instant = 7,
    TimeDepended = 8,
    AL0 = 9,
    AL2 = 10,
    Fire = 11,
    Alarm = 12,
    NotSupressed = 13,
    BadNet = 14,
    Silent = 15,
    NoWord = 16,
    NoAlarm = 17,
    Without = 18,
    Raw = 19,
    Repeated = 20,
    First = 21,
    Normal = 22,
    NotSet = 23,
    NO = 24
}
