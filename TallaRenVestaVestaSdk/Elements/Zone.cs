using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Elements;

/// <summary>
/// Zone state kept for each panel; Address and PanelAddress together identify it.
/// </summary>
public sealed class Zone
{
    public byte Address { get; set; }
    public byte PanelAddress { get; set; }
    public EZoneState? State { get; set; }
    public int Parameter { get; set; }
    public bool IsDefect { get; set; }
    public string? TextForLoaded { get; set; }
}
