using TallaRen.Vesta.VestaSdk;

namespace TallaRen.Vesta.Monitoring.Service.Interfaces;

/// <summary>
/// An element that can be blocked and unblocked.
/// </summary>
public interface IBlockToggle
{
    bool CanBlock();

    bool CanUnblock();

    void Block(IPanelSdk sdk);

    void Unblock(IPanelSdk sdk);
}
