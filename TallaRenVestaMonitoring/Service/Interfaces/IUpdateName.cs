using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element whose name (text for loaded) can be read from the panel.
/// </summary>
public interface IUpdateName
{
    void UpdateName(IPanelSdk sdk);
}
