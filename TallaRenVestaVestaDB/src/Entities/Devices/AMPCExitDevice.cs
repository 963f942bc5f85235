/*
 * Entry device whose entry type can be switched between PC and Pao, with the signal type following
 * that choice.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class AMPCExitDevice : EntryDevice
{
    [CopiedProperty]
    public override ETypeEntry TypeEntry
    {
        get => typeEntry;
        set
        {
            if (!Set(ref typeEntry, value))
                return;
            
            OnPropertyChanged(nameof(Signals));
            // PC maps to EmPbi. Any other value, including Pao, maps to EmTm.
            TypeSignal = TypeEntry is ETypeEntry.PC
                ? EEntryTypeSignal.EmPbi
                : EEntryTypeSignal.EmTm;
        }
    }

    [CopiedProperty]
    public override IEnumerable<ETypeEntry>? TypeEntries => [ETypeEntry.PC, ETypeEntry.Pao];
}
