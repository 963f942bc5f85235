namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// Status colours of the elements, most urgent first.
/// </summary>
public enum EPriority
{
    Red,
    Violet,
    Yellow,
    LightBlue,
    Green,
    Gray
}
