namespace TallaRen.Vesta.VestaSdk.Messages;

/// <summary>
/// A system event of a panel (power, commands, time change ...).
/// </summary>
public sealed class SystemMessage : Message
{
    public SystemMessage(DateTime dateTime, byte panelAddress, ESystemMessageType type, string text) : base(dateTime, $"Panel{panelAddress}")
    {
        PanelAddress = panelAddress;
        Type = type;
        Text = text;
    }

    public byte PanelAddress { get; }
    public ESystemMessageType Type { get; }
    public string Text { get; }
}
