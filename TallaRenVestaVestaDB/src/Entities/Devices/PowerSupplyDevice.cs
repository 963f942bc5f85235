/*
 * Power supply device that reuses the entry device with fixed, copied values: entry type NO,
 * signal type Alarm and alarm NO.
 */
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class PowerSupplyDevice : EntryDevice
{
    #region Свойства, только для чтения

    /// <inheritdoc/>
    [CopiedProperty]
    public override ETypeEntry TypeEntry => ETypeEntry.NO;

    /// <inheritdoc/>
    [CopiedProperty]
    public override EEntryTypeSignal TypeSignal => EEntryTypeSignal.Alarm;

    /// <inheritdoc/>
    [CopiedProperty]
    public override EAlarm EAlarm => EAlarm.NO;
    #endregion
}
