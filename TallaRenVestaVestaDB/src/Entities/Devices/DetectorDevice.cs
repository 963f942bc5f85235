/*
 * Entry device fixed to the Zone1 entry type with the Nc signal type, both as read-only overrides.
 */
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public class DetectorDevice : EntryDevice
{
    [CopiedProperty]
    public override ETypeEntry TypeEntry => ETypeEntry.Zone1;
    
    [CopiedProperty]
    public override EEntryTypeSignal TypeSignal => EEntryTypeSignal.Nc;
}
