using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// A device whose analog values can be read.
/// </summary>
public interface IGetAnalogSignal
{
    void GetAnalogSignal(IPanelSdk sdk, SplashScreenService splashScreenService);
}
