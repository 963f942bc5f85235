/*
 * Holds the editable settings of one output zone: its exit type, its start and stop delays, its
 * blocking state and its links to reserve and additional groups. Setters go through the base Set,
 * and side effects run only when Set reports a change. Changing the type, the delays or a
 * linked-group list resets any settings that depend on it. Reserve and additional links are kept
 * on both sides: each linked group's Parent collection lists this group, and Remove detaches this
 * group from its parents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Avalonia.Media;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class Group : Zone, ISortPriority, ISvgImage, ICopySettings<Group>, IAddress
{
    #region Свойства

    /// <summary>
    /// Тип основатного блока
    /// </summary>
    private EGeneralGroupType generalGroupType;

    public EGeneralGroupType GeneralGroupType
    {
        get => generalGroupType;
        set => Set(ref generalGroupType, value);
    }

    /// <summary>
    /// Тип выхода
    /// </summary>
    private EZoneExitType type;

    public EZoneExitType Type
    {
        get => type;
        set
        {
            // Nothing is reset when Set reports no change, so assigning the current type again
            // keeps the user's settings.
            if (!Set(ref type, value))
            {
                return;
            }

            switch (Type)
            {
                // A group of controllers supports none of the start, reserve or additional logic.
                // Clearing ReservGroupsList also detaches this group from the old reserve groups
                // and recomputes the reserve flags through that setter.
                case EZoneExitType.GroupOfControllers:
                    AutoOnInit = EAutoOnInit.NoAutoOnInit;
                    Blocked = EStateBlocked.All;
                    RestoreAutoOnDoor = false;
                    ResumeStartRestart = EResumeStartRestart.No;
                    StartSuccessTime = 0;

                    StartReserveIfSuccessOff = false;
                    StopIfStartReserve = false;
                    FailureIfReserveFailure = false;
                    FailureIfAuxFailure = false;

                    ReservGroupsList = [];
                    AdditionalGroupsList = [];
                    break;
                // A trimmed zone keeps its reserve groups but loses its additional groups and the
                // sound-zone flag.
                case EZoneExitType.AddressableAreaTrimZone:
                    AdditionalGroupsList = [];
                    FailureIfAuxFailure = false;
                    IsSoundZone = false;
                    break;
                // The switch checks the value after Set has stored it, so an enum value without a
                // case here throws while the field already holds the new type.
                default:
                    throw new ArgumentOutOfRangeException();
                // These types keep every current setting unchanged.
                case EZoneExitType.OnOff:
                case EZoneExitType.AddressableArea:
                case EZoneExitType.SFSZ:
                    break;
            }
        }
    }


    /// <summary>
    /// Режим начального автовключения
    /// </summary>
    private EAutoOnInit autoOnInit;

    [UndoRedo]
    [JsonProperty]
    [Category("Команды с центральных блоков")]
    public bool IsSoundZone
    {
        get => isSoundZone;
        set => Set(ref isSoundZone, value);
    }
    private bool isSoundZone;

    [UndoRedo]
    [JsonProperty]
    [Category("Состояние")]
    public EStateBlocked Blocked
    {
        get => blocked;
        set
        {
            if (!Set(ref blocked, value))
            {
                return;
            }

            // The LED and key zones are refreshed first, then the logical element itself, and
            // validation runs last so it sees the updated state. If no logical element is
            // attached, all four steps are skipped.
            LogicalElement?.LedsZones.ForEach(item => item.UpdateBlocked());
            LogicalElement?.KeysZones.ForEach(item => item.UpdateBlocked());
            LogicalElement?.UpdateBlocked();
            LogicalElement?.Validate();
        }
    }

    /// <summary>
    /// Состояние блокировки
    /// </summary>
    private EStateBlocked blocked;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public EAutoOnInit AutoOnInit
    {
        get => autoOnInit;
        set => Set(ref autoOnInit, value);
    }

    private EInitOn initOn;

    [UndoRedo]
    [JsonProperty]
    [Category("Состояние")]
    public EInitOn InitOn
    {
        get => initOn;

        set => Set(ref initOn, value);
    }

    /// <summary>
    /// Сработал выход, если зона НЕ запустится
    /// </summary>
    private EStopIfNoStart stopIfNoStart;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public EStopIfNoStart StopIfNoStart
    {
        get => stopIfNoStart;

        set => Set(ref stopIfNoStart, value);
    }


    /// <summary>
    /// Рестарт автовключения двери
    /// </summary>
    private bool restoreAutoOnDoor;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public bool RestoreAutoOnDoor
    {
        get => restoreAutoOnDoor;
        set => Set(ref restoreAutoOnDoor, value);
    }

    /// <summary>
    /// Время задержки старта зоны
    /// </summary>
    private int startDelay;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StartDelay
    {
        get => startDelay;
        set
        {
            if (!Set(ref startDelay, value))
            {
                return;
            }

            // IsEditResumeStartRestart is computed from the three delays, so each delay setter has
            // to raise its change notice itself.
            OnPropertyChanged(nameof(IsEditResumeStartRestart));

            // Resets the restart mode once every delay is zero, since it is then no longer
            // editable.
            if (!IsEditResumeStartRestart)
            {
                ResumeStartRestart = EResumeStartRestart.No;
            }
        }
    }

    /// <summary>
    /// Время задержки 2го старта зоны
    /// </summary>
    private int startDelay2;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StartDelay2
    {
        get => startDelay2;
        set
        {
            if (!Set(ref startDelay2, value))
            {
                return;
            }

            // Does the same as StartDelay: it notifies the computed flag and resets the restart
            // mode once all three delays are zero.
            OnPropertyChanged(nameof(IsEditResumeStartRestart));

            if (!IsEditResumeStartRestart)
            {
                ResumeStartRestart = EResumeStartRestart.No;
            }
        }
    }

    /// <summary>
    /// Время задержки 3го старта зоны
    /// </summary>
    private int startDelay3;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StartDelay3
    {
        get => startDelay3;
        set
        {
            if (!Set(ref startDelay3, value))
            {
                return;
            }

            // Does the same as the other two delay setters. Setting any one delay back to zero
            // resets the restart mode only if the other two are also zero.
            OnPropertyChanged(nameof(IsEditResumeStartRestart));

            if (!IsEditResumeStartRestart)
            {
                ResumeStartRestart = EResumeStartRestart.No;
            }
        }
    }

    /// <summary>
    /// Задержка перед остановом зоны выхода.
    /// </summary>
    private int stopDelay;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StopDelay
    {
        get => stopDelay;
        set => Set(ref stopDelay, value);
    }
    private EResumeStartRestart resumeStartRestart;
    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public EResumeStartRestart ResumeStartRestart
    {
        get => resumeStartRestart;
        set => Set(ref resumeStartRestart, value);
    }

    /// <summary>
    /// Delays of 0, 5 and 0 give true. Delays of 0, 0 and 0 give false, and in that case the delay
    /// setters force ResumeStartRestart to No.
    /// </summary>
    [NotMapped]
    public bool IsEditResumeStartRestart => StartDelay != 0 || StartDelay2 != 0 || StartDelay3 != 0;

    /// <summary>
    /// Шаг увеличения задержки холостой сработки
    /// </summary>
    private int startStepTime;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StartStepTime
    {
        get => startStepTime;
        set => Set(ref startStepTime, value);
    }

    /// <summary>
    /// Не выдавать сообщение о запуске блока
    /// </summary>
    private bool skipStartMsg;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public bool SkipStartMsg
    {
        get => skipStartMsg;
        set => Set(ref skipStartMsg, value);
    }

    /// <summary>
    /// Время контроля ошибки цепи успешного включения
    /// </summary>
    private int startSuccessTime;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public int StartSuccessTime
    {
        get => startSuccessTime;
        set => Set(ref startSuccessTime, value);
    }


    /// <summary>
    /// Необходимо проверять включение резерва при выключении успешного включения
    /// </summary>
    private bool startReserveIfSuccessOff;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public bool StartReserveIfSuccessOff
    {
        get => startReserveIfSuccessOff;
        set => Set(ref startReserveIfSuccessOff, value);
    }

    /// <summary>
    /// Необходимо выключить выход, если включится резерв
    /// </summary>
    private bool stopIfStartReserve;

    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public bool StopIfStartReserve
    {
        get => stopIfStartReserve;
        set => Set(ref stopIfStartReserve, value);
    }

    /// <summary>
    /// The getter builds a new list each time, so changing the returned list does not change
    /// ReservGroups.
    /// </summary>
    [NotMapped]
    [JsonProperty]
    [Category("Настройки резервных зон")]
    public List<object> ReservGroupsList
    {
        get => ReservGroups.ToList().Cast<object>().ToList();
        set
        {
            // Links are removed from the old members before SetCollection replaces them, because
            // after the replacement the old members can no longer be reached.
            ReservGroups.ForEach(item => item.ParentReservGroups.Remove(this));

            SetCollection(ReservGroups, value);

            // Every assignment overwrites both flags with whether the list is non-empty, so any
            // earlier manual choice is lost. For example, assigning two groups sets both flags to
            // true.
            StartReserveIfSuccessOff = StopIfStartReserve = ReservGroups.Any();

            OnPropertiesChanged(nameof(IsEditReservGroupsSettings));

            // The back-links are added only after the new contents are in place, so each new
            // member gets this group in its ParentReservGroups.
            ReservGroups.ForEach(item => item.ParentReservGroups.Add(this));

            if (!ReservGroups.Any())
            {
                FailureIfReserveFailure = false;
            }
        }
    }

    /// <summary>
    /// Editing this collection directly does not update the members' back-links or the dependent
    /// flags. Assigning ReservGroupsList is what does that.
    /// </summary>
    public ObservableCollection<Group> ReservGroups { get; set; } = [];

    /// <summary>
    /// Неисправность, если неисправна резервная зона
    /// </summary>
    private bool failureIfReserveFailure;

    [UndoRedo]
    [JsonProperty]
    [Category("Настройки резервных зон")]
    public bool FailureIfReserveFailure
    {
        get => failureIfReserveFailure;
        set => Set(ref failureIfReserveFailure, value);
    }

    [NotMapped]
    public bool IsEditReservGroupsSettings => ReservGroups.Any();

    [NotMapped]
    [JsonProperty]
    [Category("Настройки дополнительных зон")]
    public List<object> AdditionalGroupsList
    {
        get => AdditionalGroups.ToList().Cast<object>().ToList();
        set
        {
            // Follows the same order as ReservGroupsList: remove old back-links, replace the
            // contents, then add new back-links. No other flags are recomputed here apart from
            // clearing FailureIfAuxFailure when the list is empty.
            AdditionalGroups.ForEach(item => item.ParentAdditionalGroups.Remove(this));

            SetCollection(AdditionalGroups, value);

            OnPropertiesChanged(nameof(IsEditAdditionalGroupsSettings));

            AdditionalGroups.ForEach(item => item.ParentAdditionalGroups.Add(this));

            if (!AdditionalGroups.Any())
            {
                FailureIfAuxFailure = false;
            }
        }
    }

    public ObservableCollection<Group> AdditionalGroups { get; set; } = [];
    /// <summary>
    /// Back-link collections are filled by the list setters of the groups that reference this one.
    /// They are read by Remove.
    /// </summary>
    public ObservableCollection<Group> ParentAdditionalGroups { get; set; } = [];
    public ObservableCollection<Group> ParentReservGroups { get; set; } = [];
    public ObservableCollection<Section> Sections { get; set; } = [];

    /// <summary>
    /// Неисправность, если неисправна дополнительная зона
    /// </summary>
    private bool failureIfAuxFailure;

    [UndoRedo]
    [JsonProperty]
    [Category("Настройки дополнительных зон")]
    public bool FailureIfAuxFailure
    {
        get => failureIfAuxFailure;
        set => Set(ref failureIfAuxFailure, value);
    }

    [NotMapped]
    public bool IsEditAdditionalGroupsSettings => AdditionalGroups.Any();

    [UndoRedo]
    [JsonProperty]
    [Category("Состояние")]
    public bool IgnoreReset
    {
        get => ignoreReset;
        set => Set(ref ignoreReset, value);
    }
    private bool ignoreReset;
    [UndoRedo]
    [JsonProperty]
    [Category("Функциональные настройки")]
    public bool IgnoreLackDevices
    {
        get => ignoreLackDevices;
        set
        {
            // The logical element's name is validated again, and only when the value actually
            // changed.
            if (Set(ref ignoreLackDevices, value))
            {
                LogicalElement?.ValidateName();
            }
        }
    }
    private bool ignoreLackDevices;

    /// <summary>
    /// Блок общей охраны или нет
    /// </summary>
    private bool isGeneralGroup;
    public bool IsGeneralGroup
    {
        get => isGeneralGroup;
        set => Set(ref isGeneralGroup, value);
    }

    #endregion Свойства

    public void CopySetting(Group element)
    {
        // Copies whatever the serializer writes for element onto this instance. Setters run during
        // the copy, so their side effects apply here as well.
        JsonConvert.PopulateObject(JsonConvert.SerializeObject(element), this);
    }

    /// <summary>
    /// Приоритет сортировки: блок общей охраны идёт первым
    /// </summary>
    [NotMapped]
    public int Priority => IsGeneralGroup ? 1 : 10;

    /// <summary>
    /// Иконка для элемента на графе
    /// </summary>
    [NotMapped]
    public IImage Svg => Type switch
    {
        EZoneExitType.OnOff => Icons.Element.OnOff,
        EZoneExitType.AddressableArea => Icons.Element.Group,
        EZoneExitType.AddressableAreaTrimZone => Icons.Element.TrimmedZone,
        EZoneExitType.SFSZ => Icons.Element.ZoneSFSZ,
        _ => Icons.Element.NotificationZone
    };

    /// <summary>
    /// An OnOff group can only stay OnOff, and the other types can never switch to OnOff.
    /// </summary>
    [NotMapped]
    public List<EZoneExitType> AvailableTypes => Type == EZoneExitType.OnOff ? [EZoneExitType.OnOff] :
    [
        EZoneExitType.AddressableArea,
        EZoneExitType.AddressableAreaTrimZone,
        EZoneExitType.GroupOfControllers,
        EZoneExitType.SFSZ
    ];

    /// <summary>
    /// Call this before the group is deleted, so that no parent still lists it.
    /// </summary>
    public void Remove()
    {
        ParentReservGroups.ForEach(item =>
        {
            // This group is removed from the parent's collection first. The list is then
            // reassigned so that the parent's setter recomputes its flags and refreshes the
            // back-links of its remaining members. Because this group is already gone from that
            // list, the setter never changes this group's own Parent collections while they are
            // being iterated.
            item.ReservGroups.Remove(this);
            item.ReservGroupsList = item.ReservGroups.ToList().Cast<object>().ToList();
        });

        ParentAdditionalGroups.ForEach(item =>
        {
            item.AdditionalGroups.Remove(this);
            item.AdditionalGroupsList = item.AdditionalGroups.ToList().Cast<object>().ToList();
        });
    }

    /// <summary>
    /// Вызов нотификации о том, что свойства изменилось.
    /// Метод нужен для использования в VestaAdap
    /// </summary>
    public void NotifyRestoreChanged() => OnPropertyChanged(nameof(RestoreAutoOnDoor));

    /// <summary>
    /// Расчет колличества шагов задержек
    /// </summary>
    /// <returns></returns>
    public int CalcStartStepCount()
    {
        // Looks at the grandchildren of the logical element, keeps only exit devices and takes the
        // highest StartStage. For stages 1, 3 and 2 the result is 3. DefaultIfEmpty makes the
        // result 0 when there are no exit devices. Unlike the setters, this method does not check
        // LogicalElement for null, so it needs a logical element to be attached.
        return LogicalElement.Children.SelectMany(c => c.Children).Select(c => c.Device).OfType<ExitDevice>()
            .Select(ed => ed.StartStage).DefaultIfEmpty().Max();
    }
}
