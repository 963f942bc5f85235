using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element whose alarm or state can be reset.
/// </summary>
public interface IReset
{
    void Reset(IPanelSdk sdk);
}
