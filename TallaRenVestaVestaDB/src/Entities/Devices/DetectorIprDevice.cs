/*
 * Zone1 entry device with the Nr signal type. It adds one stored, undoable flag for turning off
 * the internal LED, which can also be loaded from a DeviceSetting.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class DetectorIprDevice : EntryDevice, IInternalLedDevice
{
    private bool internalLedOff;

    [CopiedProperty]
    public override ETypeEntry TypeEntry => ETypeEntry.Zone1;
    
    [CopiedProperty]
    public override EEntryTypeSignal TypeSignal => EEntryTypeSignal.Nr;

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.InternalLedOff), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    [Column(nameof(InternalLedOff))]
    public bool InternalLedOff
    {
        get => internalLedOff;
        // Unlike the AMKDevice flags, a change here triggers no further updates.
        set => Set(ref internalLedOff, value);
    }

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        // The base settings are applied first. InternalLedOff is then taken from the same
        // DeviceSetting through the property setter.
        base.SetSettings(deviceSetting);
        
        InternalLedOff = deviceSetting.InternalLedOff;
    }
}
