namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// How the monitoring reaches the panel: a serial RS485 line or TCP.
/// </summary>
public enum EConnect
{
    RS485,
    Ethernet
}
