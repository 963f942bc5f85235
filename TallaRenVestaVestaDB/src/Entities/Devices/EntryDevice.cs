/*
 * Holds the settings of one input device: entry and signal type, alarm and failure delays,
 * reactions to break, short and alarm, and several on/off flags, each marked for undo/redo,
 * comparison, copying and display. Every setter stores its value through Set, and TypeEntry's
 * setter, when Set reports a change, cascades into TypeSignal, EnableResetShl and EAlarm. EAlarm's
 * setter in turn revalidates names of parents on Pci522 rays. SetSettings fills the device from a
 * DeviceSetting in an order that lets its later assignments override that cascade. GetCRC and
 * GetNoCompareMessage both work from the CompareProperty-marked members.
 */
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

/// <summary>
/// Input device whose properties carry attributes that drive undo/redo, comparison, copying, JSON
/// output and grouping in the property display.
/// </summary>
public class EntryDevice : Device
{
    #region Fields

    /// <summary>
    /// The delay fields take any int; their setters do no range check.
    /// </summary>
    private int alarmDelay;

    private int alarmOffDelay;

    private EAlarm eAlarm;

    private EBreak eBreak;

    private bool enableAlarmAfterBad;

    private bool enableAutoRearm;

    private bool enableResetShl;

    private EShort eShort;

    private int failureDelay;

    private int failureOffDelay;

    private bool invertAlarm;

    private int noAnswerDelay;

    private bool noBadIfZoneAlarm;

    private bool noBadToZone;

    /// <summary>
    ///     тип входа
    /// </summary>
    protected ETypeEntry typeEntry;

    private EEntryTypeSignal typeSignal;

    #endregion

    #region Properties

    /// <summary>
    ///     тип входа
    /// </summary>
    [UndoRedo]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(TypeEntry), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public override ETypeEntry TypeEntry
    {
        get => typeEntry;
        set
        {
            // Leaving when Set returns false keeps a repeated assignment of the same entry type
            // from resetting the signal type, reset flag and alarm reaction below.
            if (!Set(ref typeEntry, value))
                return;
            // Raises change notifications so bindings re-read these members after the entry type
            // changes.
            OnPropertiesChanged(nameof(Signals), nameof(VisibleAutoRearm), nameof(Alarms), nameof(EditDeviceAlarm));
            // Resets the signal type to the first item of Signals, read after the change; First
            // throws InvalidOperationException if that sequence is empty.
            TypeSignal = Signals.First();
            // Only Type0 and Type1 force the reset flag on; other entry types keep whatever value
            // it had.
            switch (TypeEntry)
            {
                case ETypeEntry.Type0:
                case ETypeEntry.Type1:
                    EnableResetShl = true;
                    break;
            }

            // Type0 takes the device type's default alarm reaction and every other type gets
            // NotSet; the assignment runs the EAlarm setter, so its name revalidation can fire
            // too.
            EAlarm = TypeEntry == ETypeEntry.Type0 ? DeviceType.DefaultAlarm : EAlarm.NotSet;
        }
    }

    /// <summary>
    ///     тип сигнала
    /// </summary>
    [UndoRedo]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(TypeSignal), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public override EEntryTypeSignal TypeSignal
    {
        get => typeSignal;
        set => Set(ref typeSignal, value);
    }

    /// <summary>
    ///     задержка пуска тревоги
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(AlarmDelay), ResourceType = typeof(ResManager))]
    [Category("Временные настройки")]
    public int AlarmDelay
    {
        get => alarmDelay;
        set => Set(ref alarmDelay, value);
    }

    /// <summary>
    ///     задержка снятия тревоги
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(AlarmOffDelay), ResourceType = typeof(ResManager))]
    [Category("Временные настройки")]
    public int AlarmOffDelay
    {
        get => alarmOffDelay;
        set => Set(ref alarmOffDelay, value);
    }

    /// <summary>
    ///     задержка пуска неисправности
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(FailureDelay), ResourceType = typeof(ResManager))]
    [Category("Временные настройки")]
    public int FailureDelay
    {
        get => failureDelay;
        set => Set(ref failureDelay, value);
    }

    /// <summary>
    ///     задержка снятия неисправности
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(FailureOffDelay), ResourceType = typeof(ResManager))]
    [Category("Временные настройки")]
    public int FailureOffDelay
    {
        get => failureOffDelay;
        set => Set(ref failureOffDelay, value);
    }

    /// <summary>
    ///     задержка контроля аварии состояния коммуникационной линии связи
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(NoAnswerDelay), ResourceType = typeof(ResManager))]
    [Category("Временные настройки")]
    public int NoAnswerDelay
    {
        get => noAnswerDelay;
        set => Set(ref noAnswerDelay, value);
    }

    /// <summary>
    ///     разрешить проход тревоги после возникновения неисправности
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(EnableAlarmAfterBad), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool EnableAlarmAfterBad
    {
        get => enableAlarmAfterBad;
        set => Set(ref enableAlarmAfterBad, value);
    }

    /// <summary>
    ///     включить автоматический перевзвод
    /// </summary>
    [UndoRedo]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(EnableAutoRearm), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool EnableAutoRearm
    {
        get => enableAutoRearm;
        set => Set(ref enableAutoRearm, value);
    }

    /// <summary>
    ///     реакция на обрыв
    /// </summary>
    [UndoRedo]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.Break), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public EBreak EBreak
    {
        get => eBreak;
        set => Set(ref eBreak, value);
    }

    /// <summary>
    ///     реакция на замыкание
    /// </summary>
    [UndoRedo]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.Short), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public EShort EShort
    {
        get => eShort;
        set => Set(ref eShort, value);
    }

    /// <summary>
    ///     реакция на тревогу
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(Common.ResManager.Alarm), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public virtual EAlarm EAlarm
    {
        get => eAlarm;
        set
        {
            // Only a real change triggers revalidation; the null-conditional chain skips elements
            // with no Parent or no Ray, and only parents whose ray uses the Pci522 algorithm are
            // revalidated.
            if (Set(ref eAlarm, value))
                LogicalElements.Where(l => l.Parent?.Ray?.Algorithm == EAlgorithm.Pci522).ForEach(l => l.Parent!.ValidateName());
        }
    }

    /// <summary>
    ///     разрешить сброс извещений пожарной сигнализации
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(EnableResetShl), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool EnableResetShl
    {
        get => enableResetShl;
        set => Set(ref enableResetShl, value);
    }

    /// <summary>
    ///     не фиксировать неисправность при тревоге в зоне
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(NoBadIfZoneAlarm), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool NoBadIfZoneAlarm
    {
        get => noBadIfZoneAlarm;
        set => Set(ref noBadIfZoneAlarm, value);
    }

    /// <summary>
    ///     не переходить в неисправность в зоне
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(NoBadToZone), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool NoBadToZone
    {
        get => noBadToZone;
        set => Set(ref noBadToZone, value);
    }

    /// <summary>
    ///     инвертировать тревогу
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [CompareProperty]
    [CopiedProperty]
    [Display(Name = nameof(InvertAlarm), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool InvertAlarm
    {
        get => invertAlarm;
        set => Set(ref invertAlarm, value);
    }

    #endregion

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        // Base settings go first; the rest of this method reads DeviceType and Type, which it does
        // not set itself.
        base.SetSettings(deviceSetting);
        // A null entry type falls back to the enum's zero value, and the assignment runs the
        // TypeEntry cascade.
        TypeEntry = deviceSetting.TypeEntry ?? default;
        // Must follow the TypeEntry assignment, or the cascade's Signals.First() would overwrite
        // the signal type taken from the settings.
        TypeSignal = deviceSetting.TypeEntrySignal ?? default;
        // The switch result is OR-ed with a check that is true for any entry type other than Type2
        // and Type3, including null. Example: mode Pci522, a single-input type, entry Type3 gives
        // false from the switch and false from the check, so the flag ends false. Mode Pci522Long
        // with type GSM falls to the last arm and keeps the value the cascade left.
        EnableResetShl = DeviceType.Mode switch
                         {
                             EDeviceMode.Pci522Long when Type != EDeviceType.GSM => true,
                             EDeviceMode.Pci522 => !Type.IsMultiInputModule() && deviceSetting.TypeEntry != ETypeEntry.Type3,
                             _ => EnableResetShl
                         } ||
                         deviceSetting.TypeEntry is not (ETypeEntry.Type2 or ETypeEntry.Type3);
        // The null-forgiving operator only silences the compiler; a null DeviceInfo throws
        // NullReferenceException here. This overrides the alarm reaction set by the cascade.
        EAlarm = deviceSetting.DeviceInfo!.DefaultAlarm;
        EnableAlarmAfterBad = deviceSetting.DeviceInfo.DefaultEnableAlarmAfterBad;
        EnableAutoRearm = deviceSetting.DeviceInfo.DefaultAutoRearm;
    }

    /// <summary>
    /// Runs CRC8 over the bytes gathered from the compare-marked properties and passes their count
    /// as the length.
    /// </summary>
    public override int GetCRC()
    {
        var compareSettings = CompareProperty<EntryDevice>.GetCompareSettings(this);
        return CRC.CRC8(compareSettings.ToArray(), compareSettings.Count);
    }

    /// <summary>
    /// An element that is null or not an EntryDevice reaches the comparison as null through the as
    /// cast.
    /// </summary>
    public override string? GetNoCompareMessage(Device? element) =>
        CompareProperty<EntryDevice>.GetCompare(this, element as EntryDevice);
}
