namespace TallaRen.Vesta.Common.Enums;

public enum EVisibleCategory
{
    All = 0,
    Delays = 1,
    Failures = 2,
    Modes = 3,
    Settings = 4,
    States = 5
}
