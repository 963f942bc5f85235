using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A panel whose clock can be set.
/// </summary>
public interface ISetTime
{
    void SetTime(IPanelSdk sdk);
}
