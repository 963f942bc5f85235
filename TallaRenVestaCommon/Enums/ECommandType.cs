namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Kinds of device commands a monitoring command applies to. SetEntry and SetExit are the names
/// the command help uses for the entry and exit test commands.
/// </summary>
public enum ECommandType
{
    CustomCommand = 0,
    AutomaticOff = 1,
    NameUpdate = 2,
    Block = 3,
    StartTestEntry = 4,
    SetEntry = StartTestEntry,
    StartTestExit = 5,
    SetExit = StartTestExit,
    DelayedStart = 6,
    GetDeviceTypeSystem = 7
}
