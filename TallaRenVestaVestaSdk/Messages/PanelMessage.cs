namespace TallaRen.Vesta.VestaSdk.Messages;

/// <summary>
/// A change of a panel's own state; Code is the panel state bits (EPanelState), 1 when the SDK
/// marks the panel as not connected.
/// </summary>
public sealed class PanelMessage : Message
{
    public PanelMessage(DateTime dateTime, byte panelAddress, int code) : base(dateTime, $"Panel{panelAddress}")
    {
        PanelAddress = panelAddress;
        Code = code;
    }

    public byte PanelAddress { get; }
    public int Code { get; }
}
