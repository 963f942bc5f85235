using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element whose firmware version can be read.
/// </summary>
public interface IGetVersion
{
    void GetVersion(IPanelSdk sdk, SplashScreenService splashScreenService);
}
