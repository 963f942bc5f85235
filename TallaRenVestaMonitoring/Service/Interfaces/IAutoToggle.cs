using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A zone whose automatics can be switched on and off.
/// </summary>
public interface IAutoToggle
{
    bool CanAutoOn();

    bool CanAutoOff();

    void AutoOn(IPanelSdk sdk);

    void AutoOff(IPanelSdk sdk);
}
