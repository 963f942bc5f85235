/*
 * Models a script step that performs an action. The chosen kind of target (ConditionElement)
 * limits which actions are offered, and the chosen action then decides which editors are shown and
 * which tree nodes can be picked as targets. Changing either the target kind or the action goes
 * through Clear, which drops the chosen elements and tactic, resets the number and interval, and
 * re-raises the editor flags. IsEmpty and IsNeedPanelAction then decide whether the step carries
 * any data and whether a given panel has to execute it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Avalonia.Collections;
using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Vesta.DB.Entities.ScriptElements
{
    /// <summary>
    /// Элемент скрипта - действие
    /// </summary>
    public sealed class ActionScriptElement : ScriptElement
    {
        /// <summary>
        /// Fixed action lists for each target kind, returned by ActionScripts. The same list
        /// instance is handed to every caller, so changing one would change the choices offered by
        /// every action element of that kind.
        /// </summary>
        private static readonly List<EActionScript> DeviceActionScripts = new()
        {
            EActionScript.ArmingDisarming
        };

        private static readonly List<EActionScript> RayActionScripts = new() { EActionScript.Disable, EActionScript.Alarm };

        private static readonly List<EActionScript> GroupActionScripts = new()
        {
            EActionScript.Reset,
            EActionScript.PlaceUnderGuard,
            EActionScript.Restore,
            EActionScript.Mute
        };

        private static readonly List<EActionScript> OnOffActionScripts = new() { EActionScript.Turn };

        private static readonly List<EActionScript> PanelActionScripts = new()
        {
            EActionScript.ControlPanelRelay, EActionScript.ChangeGuardPanel,
            EActionScript.DisablePanel
        };

        private static readonly List<EActionScript> TacticActionScripts = new() { EActionScript.TacticOfExecution };
        private static readonly List<EActionScript> FlagActionScripts = new() { EActionScript.Set, EActionScript.Off };
        private static readonly List<EActionScript> TimerActionScripts = new() { EActionScript.StartTimer, EActionScript.TimerOff };

        /// <summary>
        /// Number and Interval only matter for flag and timer steps, and Clear resets both whenever
        /// the target kind or action changes.
        /// </summary>
        private Script actionScript;
        private EConditionElement conditionElement;
        private EActionScript eActionScript;
        private int interval;
        private int number;

        /// <summary>
        /// Тип дествия скрипта
        /// </summary>
        [Column("ConditionElement")]
        public EConditionElement ConditionElement
        {
            get => conditionElement;
            set
            {
                // SetProperty returns false when the value is unchanged, and then nothing is
                // reset. Otherwise ActionScripts is re-announced and the action jumps to the first
                // allowed one: for example, switching to Timer selects StartTimer. If that action
                // differs from the old one, the EActionScript setter already runs Clear, so Clear
                // can run twice. The explicit call covers the case where the first action equals
                // the old one.
                if (!SetProperty(ref conditionElement, value)) return;
                OnPropertyChanged(nameof(ActionScripts));
                EActionScript = ActionScripts.First();
                Clear();
            }
        }

        /// <summary>
        /// Типы действий скриптов
        /// </summary>
        [NotMapped]
        public List<EConditionElement> ConditionElements { get; } = new()
        {
            EConditionElement.Device,
            EConditionElement.Ray,
            EConditionElement.Group,
            EConditionElement.OnOffElement,
            EConditionElement.Panel,
            EConditionElement.Tactic,
            EConditionElement.Flag,
            EConditionElement.Timer
        };

        /// <summary>
        /// Тип действия действия
        /// </summary>
        public EActionScript EActionScript
        {
            get => eActionScript;
            set
            {
                // The reset runs only on a real change. Clear also raises the flag notifications,
                // which is what refreshes IsEditInterval, the one flag that depends on the action.
                if (!SetProperty(ref eActionScript, value)) return;
                Clear();
            }
        }

        /// <summary>
        /// Действие
        /// </summary>
        public Script ActionScript
        {
            get => actionScript;
            set => SetProperty(ref actionScript, value);
        }

        /// <summary>
        /// Номер флага / таймера
        /// </summary>
        [Column("Number")]
        public int Number
        {
            // MaxNumber is exposed alongside this value for the editor: 64 for flags, 16 for every
            // other kind.
            get => number;
            set => Set(ref number, value);
        }

        /// <summary>
        /// Интервал таймера
        /// </summary>
        public int Interval
        {
            get => interval;
            set => SetProperty(ref interval, value);
        }

        /// <summary>
        /// Окно редактирования тактики
        /// </summary>
        [NotMapped]
        public bool IsEditTactic => ConditionElement == EConditionElement.Tactic;

        /// <summary>
        /// Окно редактирования номера
        /// </summary>
        [NotMapped]
        public bool IsEditNumber => ConditionElement is EConditionElement.Flag or EConditionElement.Timer;

        /// <summary>
        /// Окно редактирования интервала таймера
        /// </summary>
        [NotMapped]
        public bool IsEditInterval => ConditionElement == EConditionElement.Timer && EActionScript == EActionScript.StartTimer;

        /// <summary>
        /// Максимальный номер
        /// </summary>
        [NotMapped]
        public int MaxNumber => ConditionElement == EConditionElement.Flag ? 64 : 16;

        /// <summary>
        /// Maps the target kind to its allowed actions. Bit and Logic get a new empty list on each
        /// read and are not offered in ConditionElements. Any value outside the listed cases throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [NotMapped]
        public List<EActionScript> ActionScripts => ConditionElement switch
        {
            EConditionElement.Device => DeviceActionScripts,
            EConditionElement.Ray => RayActionScripts,
            EConditionElement.Group => GroupActionScripts,
            EConditionElement.OnOffElement => OnOffActionScripts,
            EConditionElement.Panel => PanelActionScripts,
            EConditionElement.Tactic => TacticActionScripts,
            EConditionElement.Flag => FlagActionScripts,
            EConditionElement.Timer => TimerActionScripts,
            EConditionElement.Bit => new List<EActionScript>(),
            EConditionElement.Logic => new List<EActionScript>(),
            _ => throw new ArgumentOutOfRangeException()
        };

        /// <summary>
        /// An element-based step stays empty until at least one element is picked, and a tactic
        /// step until a tactic is set. Flag and timer steps carry only a number and so are never
        /// empty. Bit, Logic and any other kind fall to the default and throw.
        /// </summary>
        public override bool IsEmpty() => ConditionElement switch
        {
            EConditionElement.Device => Elements.IsEmpty(),
            EConditionElement.Ray => Elements.IsEmpty(),
            EConditionElement.Panel => Elements.IsEmpty(),
            EConditionElement.Group => Elements.IsEmpty(),
            EConditionElement.OnOffElement => Elements.IsEmpty(),
            EConditionElement.Tactic => Tactic == null,
            EConditionElement.Flag => false,
            EConditionElement.Timer => false,
            _ => throw new ArgumentOutOfRangeException()
        };

        /// <summary>
        /// A panel needs this action when the step is not empty and, for element-based kinds, some
        /// element's address starts with the panel's address. For an element at "3.12.5", the part
        /// before the first dot, "3", is compared with panel.AddressString. A tactic step that
        /// reaches the switch already has a tactic, and flag and timer steps return true for every
        /// panel.
        /// </summary>
        public bool IsNeedPanelAction(IAddress panel) => !IsEmpty() && ConditionElement switch
        {
            EConditionElement.Device => Elements.Any(element => element.Address.Split(".").First() == panel.AddressString),
            EConditionElement.Ray => Elements.Any(element => element.Address.Split(".").First() == panel.AddressString),
            EConditionElement.Panel => Elements.Any(element => element.Address.Split(".").First() == panel.AddressString),
            EConditionElement.Group => Elements.Any(element => element.Address.Split(".").First() == panel.AddressString),
            EConditionElement.OnOffElement => Elements.Any(element => element.Address.Split(".").First() == panel.AddressString),
            EConditionElement.Tactic => Tactic != null,
            EConditionElement.Flag => true,
            EConditionElement.Timer => true,
            _ => throw new ArgumentOutOfRangeException()
        };

        /// <summary>
        /// Elements, tactic, number and interval chosen for the previous target kind or action no
        /// longer fit the new one, so all of them are dropped here. Validation runs last so that it
        /// sees the reset state.
        /// </summary>
        private void Clear()
        {
            UpdateFlags();
            ElementsList = new List<object>();
            Tactic = null;
            Number = 1;
            Interval = 0;
            Validate();
        }

        /// <summary>
        /// The editor flags and the number limit are computed from ConditionElement and
        /// EActionScript and have no setters of their own, so bound views only learn of a change
        /// through these notifications.
        /// </summary>
        private void UpdateFlags() => OnPropertiesChanged(nameof(IsEditTactic), nameof(IsEditNumber), nameof(IsEditInterval), nameof(MaxNumber));

        /// <summary>
        /// Narrows the target tree for two actions. ArmingDisarming keeps only logical elements
        /// whose device is an ExitDevice, and Disable keeps only those on a ray with the Perimeter1
        /// algorithm; a null ray fails that test. Every other action, and any node that does not
        /// hold a LogicalElement, keeps its current visibility.
        /// </summary>
        public override bool NodeFilter(TreeListNode node) => node.Content is LogicalElement logicalElement
                                                              ? EActionScript switch
                                                              {
                                                                  EActionScript.ArmingDisarming => logicalElement.Device is ExitDevice,
                                                                  EActionScript.Disable => logicalElement.Ray?.Algorithm == EAlgorithm.Perimeter1,
                                                                  _ => node.IsVisible
                                                              }
                                                              : node.IsVisible;
    }
}
