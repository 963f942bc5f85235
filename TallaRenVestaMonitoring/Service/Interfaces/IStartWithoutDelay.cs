using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A zone whose launch can be started at once.
/// </summary>
public interface IStartWithoutDelay
{
    bool CanStartWithoutDelay();

    void StartWithoutDelay(IPanelSdk sdk);
}
