using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A zone whose launch can be started with delay or suspended.
/// </summary>
public interface IDelayedStartToggle
{
    bool CanDelayedStart();

    bool CanSuspendLaunch();

    void DelayedStart(IPanelSdk sdk);

    void SuspendLaunch(IPanelSdk sdk);
}
