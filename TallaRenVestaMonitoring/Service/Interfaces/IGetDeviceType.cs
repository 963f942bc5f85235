using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element whose device types can be read from the panel.
/// </summary>
public interface IGetDeviceType
{
    void GetDeviceType(IPanelSdk sdk);
}
