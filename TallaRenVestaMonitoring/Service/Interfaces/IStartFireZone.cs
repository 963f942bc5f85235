using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A zone that can be put into fire alarm by command.
/// </summary>
public interface IStartFireZone
{
    bool CanStartFireZone();

    void StartFireZone(IPanelSdk sdk);
}
