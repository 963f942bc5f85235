using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A device that can be turned on (an exit, or the test of an entry) and off again.
/// </summary>
public interface ITurnToggle
{
    bool CanTurnOn();

    bool CanTurnOff();

    void TurnOn(IPanelSdk sdk, SplashScreenService splashScreenService);

    void TurnOff(IPanelSdk sdk);
}
