using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element that can silence the panel's notification.
/// </summary>
public interface IDisableNotification
{
    void DisableNotification(IPanelSdk sdk);
}
