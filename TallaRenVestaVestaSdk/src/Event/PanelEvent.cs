/*
 * Event payload for a panel: its address and serial, its old and new panel state, its alarm,
 * defect and blocked counts, and before/after pairs for power, access, config and link conditions.
 * Each old value is nullable, so a first report can leave the previous value unknown. Each new
 * value is a plain bool and is always present. The config-error flag has no old and new pair.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.VestaSdk.Event;

public sealed class PanelEvent : Event
{
    public byte Address { get; set; }
    public uint Serial { get; set; }
    public EPanelState OldStates { get; set; }
    public EPanelState NewStates { get; set; }

    public int AlarmCount { get; set; }
    public int DefectCount { get; set; }
    public int BlockedCount { get; set; }

    public bool? IsLossMainPowerOld { get; set; }
    public bool IsLossMainPowerNew { get; set; }

    public bool? IsLossReservePowerOld { get; set; }
    public bool IsLossReservePowerNew { get; set; }

    public bool? IsAccessLevel2Old { get; set; }
    public bool IsAccessLevel2New { get; set; }

    public bool? IsWriteConfigOld { get; set; }
    public bool IsWriteConfigNew { get; set; }
    public bool IsConfigHasError { get; set; }

    public bool? IsLossConnectRS1Old { get; set; }
    public bool IsLossConnectRS1New { get; set; }
        
    public bool? IsLossConnectRS2Old { get; set; }
    public bool IsLossConnectRS2New { get; set; }
    
    public bool? PowerOnOld { get; set; }
    public bool PowerOnNew { get; set; }

    public string TextForLoaded { get; set; } = string.Empty;
}
