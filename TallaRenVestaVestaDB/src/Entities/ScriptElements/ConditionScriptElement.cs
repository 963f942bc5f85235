/*
 * Holds one script condition. It pairs an element kind and a condition type with either selected
 * logical elements, a tactic, or a numbered flag or timer. Setting the element kind picks one of
 * the static option lists exposed through ConditionTypes, moves ConditionType to the first typed
 * entry of that list, clears the element list and refreshes the control flags. Changing the
 * condition type then clears the elements and tactic, turns inversion off and sets Number back to
 * 1. Emptiness, the tree filter for selectable devices and the critical warning about disabled
 * fault monitoring all branch on these same two values.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Eremex.AvaloniaUI.Controls.TreeList;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

public sealed class ConditionScriptElement : ScriptElement
{
    private EConditionElement conditionElement;
    private EConditionType conditionType;
    private int number;
    private bool inverse;

    #region Свойства

    [Column(nameof(ConditionElement))]
    public EConditionElement ConditionElement
    {
        get => conditionElement;
        set
        {
            // If SetProperty reports no change, the setter returns before any reset, so assigning
            // the same kind again keeps the current type, elements and tactic.
            if (!SetProperty(ref conditionElement, value))
            {
                return;
            }

            // ConditionTypes is computed and has no setter, so its change notice is raised here by
            // hand. It is raised before the type is chosen from it.
            OnPropertyChanged(nameof(ConditionTypes));
            // The type moves to the first list entry that carries a condition type. For Keyboard
            // that is IfKeyboardNoAnswer, because the Main group header ahead of it has none.
            // First throws if a list has no typed entry.
            ConditionType = ConditionTypes.First(item => item.ConditionType is not null)
                .ConditionType.GetValueOrDefault();
            // The element list is replaced even when the ConditionType assignment above ends up
            // unchanged, so switching kinds always drops the selected elements.
            ElementsList = new();
            UpdateFlags();
        }
    }

    public EConditionType ConditionType
    {
        get => conditionType;
        set
        {
            if (!SetProperty(ref conditionType, value))
            {
                return;
            }

            // All data that belongs to the previous type is reset together: elements, tactic,
            // inversion and Number, which returns to 1.
            ElementsList = new();
            Tactic = null;
            Inverse = false;
            Number = 1;

            UpdateFlags();
        }
    }

    /// <summary>
    /// Each case returns a shared static list, so every instance of this class sees the same list
    /// objects. An element kind outside the ten handled cases throws.
    /// </summary>
    [NotMapped] public List<ConditionTypeNode> ConditionTypes =>
        ConditionElement switch
        {
            EConditionElement.Device => deviceConditionTypes,
            EConditionElement.Ray => rayConditionTypes,
            EConditionElement.Group => groupConditionTypes,
            EConditionElement.OnOff => onoffConditionTypes,
            EConditionElement.Panel => panelConditionTypes,
            EConditionElement.Keyboard => keyboardConditionTypes,
            EConditionElement.IC => icConditionTypes,
            EConditionElement.Tactic => tacticConditionTypes,
            EConditionElement.Flag => flagConditionTypes,
            EConditionElement.Timer => timerConditionTypes,
            _ => throw new ArgumentOutOfRangeException()
        };

    #region Данные

    /// <summary>
    /// Number is used only when IsEditNumber is true, that is for Flag and Timer. Unlike Inverse,
    /// changing it does not re-run UpdateFlags or validation.
    /// </summary>
    [Column("Number")]
    public int Number
    {
        get => number;
        set => Set(ref number, value);
    }

    public bool Inverse
    {
        get => inverse;
        set
        {
            // Validation runs again only when the value actually changes.
            if (SetProperty(ref inverse, value))
            {
                UpdateFlags();
            }
        }
    }

    #endregion

    #endregion

    #region Величины для контролов

    [NotMapped] public bool IsEditTactic => ConditionElement == EConditionElement.Tactic;

    [NotMapped]
    public bool IsEditNumber => ConditionElement is EConditionElement.Flag or EConditionElement.Timer;

    /// <summary>
    /// The upper bound for Number is 64 for flags and 16 for every other kind, timers included.
    /// </summary>
    [NotMapped] public int MaxNumber => ConditionElement == EConditionElement.Flag ? 64 : 16;

    /// <summary>
    /// The excluded types already come as positive and negative pairs, so inversion is hidden for
    /// them. IsTimerExpired is not in the list, so the Inverse control stays visible for it.
    /// </summary>
    [NotMapped]
    public bool InverseVisible => ConditionType is not (EConditionType.IsExecuted or EConditionType.IsNotExecuted
        or EConditionType.IsFlagSet or EConditionType.IsFlagNotSet or EConditionType.IsTimerStarted or EConditionType.IsTimerStopped);

    #endregion

    /// <summary>
    /// Device, Ray, Group and OnOff are empty when no elements are selected, and Tactic is empty
    /// when no tactic is set. Flag and Timer are never empty. For Panel, Keyboard and IC, the types
    /// PanelNoAnswer, PanelLockLogout and PanelUnlockLogout count as filled even with no elements.
    /// Of those three kinds, only the Panel list offers these types.
    /// </summary>
    public override bool IsEmpty()
    {
        return ConditionElement switch
        {
            EConditionElement.Device => Elements.IsEmpty(),
            EConditionElement.Ray or EConditionElement.Group or EConditionElement.OnOff => Elements.IsEmpty(),
            EConditionElement.Panel or EConditionElement.Keyboard or EConditionElement.IC => ConditionType
                is not EConditionType.PanelNoAnswer
                and not EConditionType.PanelLockLogout
                and not EConditionType.PanelUnlockLogout
                && Elements.IsEmpty(),
            EConditionElement.Tactic => Tactic is null,
            EConditionElement.Flag => false,
            EConditionElement.Timer => false,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// This adds a critical error when a selected device has the monitoring that the chosen
    /// condition relies on switched off. Only Panel, Keyboard and IC can make
    /// IsFaultMonitoringInactive true, so only IC ever gets the default RS485 message.
    /// </summary>
    protected override void CheckFaultMonitoringInactive(CustomErrorInfo info)
    {
        if (!IsFaultMonitoringInactive())
        {
            return;
        }

        var message = ConditionElement switch
        {
            EConditionElement.Panel => ResManager.ScriptInfoMessageForPanel,
            EConditionElement.Keyboard => ResManager.ScriptInfoMessageForKeyboard,
            _ => ResManager.ScriptInfoMessageForICRS485
        };

        SetError(info, ErrorType.Critical, message);
    }

    /// <summary>
    /// An empty element list gives false. Otherwise the result is true if any selected device has
    /// the check for this condition type disabled. For example, PanelLeakage with two panels, one
    /// with CheckLeakage false, returns true. Panel conditions cast the device to Panel, or to
    /// RootDevice for the RS1 and RS2 types. Keyboard conditions read the device's Keyboard. Types
    /// without a matching check return false.
    /// </summary>
    private bool IsFaultMonitoringInactive()
    {
        if (!Elements.Any())
        {
            return false;
        }

        return ConditionElement switch
        {
            EConditionElement.Panel => ConditionType switch
            {
                EConditionType.PanelLooseCommunication => Elements.Any(item => !((Panel)item.Device).CheckLoopDev),
                EConditionType.PanelLeakage => Elements.Any(item => !((Panel)item.Device).CheckLeakage),
                EConditionType.FailureRS1 => Elements.Any(item => !((RootDevice)item.Device).CheckConnectRs1),
                EConditionType.FailureRS2 => Elements.Any(item => !((RootDevice)item.Device).CheckConnectRs2),
                EConditionType.LoopRsFailure => Elements.Any(item => !((Panel)item.Device).CheckLoopRs),
                EConditionType.PowerFailure or EConditionType.BatteryFailure =>
                    Elements.Any(item => !((Panel)item.Device).CheckPower),
                _ => false
            },
            EConditionElement.Keyboard => ConditionType switch
            {
                EConditionType.FailureRS1 => Elements.Any(item => !item.Device.Keyboard.CheckConnectRs1),
                EConditionType.FailureRS2 => Elements.Any(item => !item.Device.Keyboard.CheckConnectRs2),
                _ => false
            },
            EConditionElement.IC => ConditionType switch
            {
                EConditionType.FailureRS1 => Elements.Any(item => !((RootDevice)item.Device).CheckConnectRs1),
                EConditionType.FailureRS2 => Elements.Any(item => !((RootDevice)item.Device).CheckConnectRs2),
                _ => false
            },
            _ => false
        };
    }

    /// <summary>
    /// Tree nodes whose content is not a LogicalElement are never offered. RayInactive allows only
    /// entry devices. TacticNotWork and the threat, flooding and power-off types allow only exit
    /// devices. Every other type keeps the node's current visibility.
    /// </summary>
    public override bool NodeFilter(TreeListNode node)
    {
        if (node.Content is not LogicalElement logicalElement)
        {
            return false;
        }

        return ConditionType switch
        {
            EConditionType.RayInactive => logicalElement.Device is EntryDevice,
            EConditionType.TacticNotWork or EConditionType.DeviceThreat or EConditionType.DeviceFlooding
                or EConditionType.DevicePowerOff => logicalElement.Device is ExitDevice,
            _ => node.IsVisible
        };
    }

    /// <summary>
    /// Raises the ConditionTypes notice again so bound option lists refresh without the element
    /// kind changing.
    /// </summary>
    public void UpdateConditionScripts()
    {
        OnPropertiesChanged(nameof(ConditionTypes));
    }

    /// <summary>
    /// Notifies all four control-state properties, then validates, so CheckFaultMonitoringInactive
    /// and the other checks see the new kind, type and inversion.
    /// </summary>
    private void UpdateFlags()
    {
        OnPropertiesChanged(nameof(IsEditTactic), nameof(IsEditNumber), nameof(MaxNumber), nameof(InverseVisible));
        Validate();
    }

    #region Набор данных

    /// <summary>
    /// Group headers are placed between the condition types to build a grouped option list. Order
    /// matters, because the first typed entry becomes the default when this kind is selected. Here
    /// that default is DeviceLooseCommunication.
    /// </summary>
    private static readonly List<ConditionTypeNode> deviceConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.DeviceLooseCommunication),
        new(EConditionType.RayElementViolationEnabled),
        new(EConditionType.RayInactive),
        new(EConditionType.TacticNotWork),

        new(EConditionGroup.Alarms),
        new(EConditionType.DeviceAlarm),
        new(EConditionType.DeviceThreat),
        new(EConditionType.DeviceFlooding),
        new(EConditionType.DevicePowerOff),

        new(EConditionGroup.States),
        new(EConditionType.DeviceHandleStateEnabled),
        new(EConditionType.DeviceIC)
    };

    /// <summary>
    /// PanelNoAnswer comes first and so is the default for panels. It is also one of the three
    /// panel types that IsEmpty treats as filled without elements.
    /// </summary>
    private static readonly List<ConditionTypeNode> panelConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.PanelNoAnswer),
        new(EConditionType.IfKeyboardNoAnswer),

        new(EConditionGroup.Alarms),
        new(EConditionType.PanelRSViolationEnabled),
        new(EConditionType.PanelViolationEnabled),
        new(EConditionType.PanelRayViolationEnabled),
        new(EConditionType.PanelLooseCommunication),
        new(EConditionType.PanelLeakage),
        new(EConditionType.FailureRS1),
        new(EConditionType.FailureRS2),
        new(EConditionType.PowerFailure),
        new(EConditionType.BatteryFailure),
        new(EConditionType.LoopRsFailure),

        new(EConditionGroup.Additional),
        new(EConditionType.PanelGroupOn),
        new(EConditionType.PanelGroupOff),
        new(EConditionType.PanelOutputOn),
        new(EConditionType.PanelOutputOff),
        new(EConditionType.PanelArm),
        new(EConditionType.PanelDisarm),
        new(EConditionType.PanelLogout),
        new(EConditionType.PanelLockLogout),
        new(EConditionType.PanelUnlockLogout)
    };

    /// <summary>
    /// Some entries pass a ResManager string as a second constructor argument, along with the
    /// condition type.
    /// </summary>
    private static readonly List<ConditionTypeNode> keyboardConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.IfKeyboardNoAnswer, ResManager.IfKeyboardNoAnswer),

        new(EConditionGroup.Alarms),
        new(EConditionType.FailureRS1, ResManager.IfKeyboardRS1Fail),
        new(EConditionType.FailureRS2, ResManager.IfKeyboardRS2Fail)
    };

    /// <summary>
    /// This list holds the same entries as the keyboard list, so IC conditions offer the same three
    /// types under the same texts.
    /// </summary>
    private static readonly List<ConditionTypeNode> icConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.IfKeyboardNoAnswer, ResManager.IfKeyboardNoAnswer),

        new(EConditionGroup.Alarms),
        new(EConditionType.FailureRS1, ResManager.IfKeyboardRS1Fail),
        new(EConditionType.FailureRS2, ResManager.IfKeyboardRS2Fail)
    };

    /// <summary>
    /// TechGroupOff appears here next to RayGroupOn, so ray conditions share that type with the
    /// group and on-off lists.
    /// </summary>
    private static readonly List<ConditionTypeNode> rayConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.RayGroupOn),
        new(EConditionType.TechGroupOff),

        new(EConditionGroup.States),
        new(EConditionType.RayElementIllegal),
        new(EConditionType.RayElementViolation),
        new(EConditionType.TechGroupStateIniting),
        new(EConditionType.TechGroupStateBlocked),
        new(EConditionType.RayElementAccessEnabled)
    };

    private static readonly List<ConditionTypeNode> groupConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.TechGroupOn),
        new(EConditionType.TechGroupOff),

        new(EConditionGroup.States),
        new(EConditionType.TechGroupStateIniting, ResManager.IfGroupStateIniting),
        new(EConditionType.TechGroupStateBlocked, ResManager.IfGroupStateBlocked),
        new(EConditionType.TechGroupAlarm),
        new(EConditionType.TechGroupFire),
        new(EConditionType.TechGroupViolation),
        new(EConditionType.TechGroupLeakage),
        new(EConditionType.TechGroupFault),
        new(EConditionType.TechGroupSabotage)
    };

    /// <summary>
    /// In the on-off list, TechGroupOff is the only Main entry, so it becomes the default when this
    /// kind is selected.
    /// </summary>
    private static readonly List<ConditionTypeNode> onoffConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.TechGroupOff, ResManager.IfTechGroupFail),

        new(EConditionGroup.States),
        new(EConditionType.TechGroupStateIniting, ResManager.IfTechGroupStateIniting),
        new(EConditionType.TechGroupStateBlocked, ResManager.IfTechGroupStateBlocked),
        new(EConditionType.TechGroupStateWait),
        new(EConditionType.TechGroupStateIgnoring)
    };

    /// <summary>
    /// Tactic conditions offer only IsExecuted and IsNotExecuted, and both hide the Inverse
    /// control.
    /// </summary>
    private static readonly List<ConditionTypeNode> tacticConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.IsExecuted),
        new(EConditionType.IsNotExecuted)
    };

    private static readonly List<ConditionTypeNode> flagConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.IsFlagSet),
        new(EConditionType.IsFlagNotSet)
    };

    /// <summary>
    /// The timer list adds IsTimerExpired to the started and stopped pair. It is the one timer type
    /// for which inversion stays visible.
    /// </summary>
    private static readonly List<ConditionTypeNode> timerConditionTypes = new()
    {
        new(EConditionGroup.Main),
        new(EConditionType.IsTimerStarted),
        new(EConditionType.IsTimerStopped),
        new(EConditionType.IsTimerExpired)
    };

    #endregion
}
