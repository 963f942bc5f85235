/*
 * Event payload for a change to a zone. It holds the old and new nullable states plus the defect
 * flag before and after, so a first report can leave out the old state.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Event;

public sealed class ZoneEvent : Event
{
    public byte PanelAddress { get; set; }
    public byte ZoneAddress { get; set; }
    public EZoneState? OldState { get; set; }
    public EZoneState? NewState { get; set; }
    public bool OldDefectState { get; set; }
    public bool IsDefect { get; set; }

    public int Parameter { get; set; }

    public string TextForLoaded { get; set; } = string.Empty;
}
