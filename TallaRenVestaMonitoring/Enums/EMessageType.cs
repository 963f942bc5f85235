namespace TallaRen.Vesta.Monitoring.Enums;

/// <summary>
/// Kind of a row of the events grids; the grids' filter buttons show or hide each kind.
/// </summary>
public enum EMessageType
{
    Info,
    Alarm,
    Defect,
    Command
}
