/*
 * Entry device whose entry type is fixed to PC and whose signal type is fixed to EmPbi, both as
 * read-only overrides.
 */
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class AMPCEntryDevice : EntryDevice
{
    [CopiedProperty]
    public override ETypeEntry TypeEntry => ETypeEntry.PC;
    
    [CopiedProperty]
    public override EEntryTypeSignal TypeSignal => EEntryTypeSignal.EmPbi;
}
