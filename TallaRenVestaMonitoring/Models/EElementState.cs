namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// States of an element that the counters of the main window add up.
/// </summary>
[Flags]
public enum EElementState
{
    None = 0,
    Fire = 1,
    Launch = 2,
    Defect = 4,
    Disable = 8,
    AutoOff = 16,
    SuspendLaunch = 32
}
