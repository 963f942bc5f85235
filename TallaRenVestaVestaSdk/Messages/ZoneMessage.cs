/*
 * Records one zone's state and defect flag as a read-only log entry keyed by panel and zone
 * address.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Messages;

/// <summary>
/// A zone changed state or defect flag.
/// </summary>
public sealed class ZoneMessage : Message
{
    /// <summary>
    /// Unlike Zone.State, this state is not nullable, so the caller must pass a concrete zone
    /// state.
    /// </summary>
    public ZoneMessage(DateTime dateTime, byte panelAddress, byte zoneAddress, EZoneState state, bool isDefect) : base(dateTime, $"Zone{panelAddress}.{zoneAddress}")
    {
        PanelAddress = panelAddress;
        ZoneAddress = zoneAddress;
        State = state;
        IsDefect = isDefect;
    }

    public byte PanelAddress { get; }
    public byte ZoneAddress { get; }
    public EZoneState State { get; }
    public bool IsDefect { get; }
}
