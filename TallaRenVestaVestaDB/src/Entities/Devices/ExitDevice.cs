/*
 * Holds the stored configuration of an output device: the signal algorithm, timing values,
 * failure-detection flags, active and passive output modes, and the power-off state. Each setting
 * is a change-notifying property. Most of them carry undo/redo, JSON, comparison and copy
 * attributes. The Signal setter sets off a chain of changes: it refreshes the dependent flags,
 * clears StartStage, forces the mode pair for some algorithms and re-runs validation. SetSettings
 * fills the object from a DeviceSetting, and the order of its calls decides the final modes.
 * GetCRC and GetNoCompareMessage both work from the same compare-attributed property set.
 * ValidateConfiguration adds a DutyStage warning before the base checks.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    /// <summary>
    /// Выходное устройство (реле, тревога).
    /// </summary>
    [UndoRedo]
    public class ExitDevice : Device
    {
        #region Fields-Properties

        private EExitTypeSignal signal;
        /// <summary>
        /// Тип сигнала.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.Algorithm), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public override EExitTypeSignal Signal
        {
            get => signal;
            set
            {
                // When Set reports no change, the rest of the setter is skipped. Assigning the
                // current signal again therefore neither clears StartStage nor resets the modes.
                if (!Set(ref signal, value))
                    return;

                OnPropertiesChanged(nameof(IsEditStartStage), nameof(VisibleExitDisableSettings));

                // StartStage is meaningful only for OneStage. For example, switching from OneStage
                // with StartStage 3 to DutyStage leaves StartStage at 0.
                if(Signal!=EExitTypeSignal.OneStage)
                    StartStage = 0;

                // DutyStage inverts the usual polarity, so the active state maps to Passive and
                // the passive state maps to Active.
                if (Signal == EExitTypeSignal.DutyStage)
                {
                    ActiveMode = EExitMode.Passive;
                    PassiveMode = EExitMode.Active;
                    // This explicit call matters when ActiveMode was already Passive. In that case
                    // the ActiveMode setter sees no change and skips its own validation, so only
                    // this call checks the DutyStage rules.
                    ValidateConfiguration(new CustomErrorInfo());
                }

                // These three algorithms restore normal polarity. Any other signal leaves both
                // modes as they were.
                if (Signal is EExitTypeSignal.Alarm or EExitTypeSignal.Pump or EExitTypeSignal.EphBuzzer)
                {
                    ActiveMode = EExitMode.Active;
                    PassiveMode = EExitMode.Passive;
                }
            }
        }

        private int activeTime;
        /// <summary>
        /// Время, на которое выход включается при выявлении внешнего признака ожидания, мин.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.ActiveTime), ResourceType = typeof(ResManager))]
        [Category("Временные настройки")]
        public int ActiveTime
        {
            get => activeTime;
            set => Set(ref activeTime, value);
        }

        /// <summary>
        /// StartStage is editable only while IsEditStartStage is true. The Signal setter forces it
        /// to 0 for every other algorithm.
        /// </summary>
        private int startStage;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.StartStage), ResourceType = typeof(ResManager))]
        [Category("Временные настройки")]
        public int StartStage
        {
            get => startStage;
            set => Set(ref startStage, value);
        }
        
        private int noAnswerDelay;
        /// <summary>
        /// Время, по истечении которого после принятия пакета ответа выход считается неисправным, мин*10.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.NoAnswerDelay), ResourceType = typeof(ResManager))]
        [Category("Временные настройки")]
        public int NoAnswerDelay
        {
            get => noAnswerDelay;
            set => Set(ref noAnswerDelay, value);
        }

        private int failureDelay;
        /// <summary>
        /// Задержка появления сообщения о неисправности при обнаружении потери цепи реле в активном состоянии, сек.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.FailureDelay), ResourceType = typeof(ResManager))]
        [Category("Временные настройки")]
        public int FailureDelay
        {
            get => failureDelay;
            set => Set(ref failureDelay, value);
        }

        private int failureOffDelay;
        /// <summary>
        /// Задержка неисправности пассивного состояния, сек.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.FailureOffDelay), ResourceType = typeof(ResManager))]
        [Category("Временные настройки")]
        public int FailureOffDelay
        {
            get => failureOffDelay;
            set => Set(ref failureOffDelay, value);
        }

        private bool? noFailureIfOff;
        /// <summary>
        /// Не выявлять неисправность, если состояние реле - пассивное.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.NoFailureIfOff), ResourceType = typeof(ResManager))]
        [DefaultValue(false)]
        [Category("Функциональные настройки")]
        public bool? NoFailureIfOff
        {
            get => noFailureIfOff;
            set => Set(ref noFailureIfOff, value);
        }

        private bool? noFailureIfOn;
        /// <summary>
        /// Не выявлять неисправность, если состояние реле - активное.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.NoFailureIfOn), ResourceType = typeof(ResManager))]
        [DefaultValue(false)]
        [Category("Функциональные настройки")]
        public bool? NoFailureIfOn
        {
            get => noFailureIfOn;
            set => Set(ref noFailureIfOn, value);
        }
        
        private bool? noFailureIfZoneAlarm;
        /// <summary>
        /// Запретить тестирование проводных выходов при тревоге в зоне при работе в режиме запит/отказ /выдача.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.NoFailureIfZoneAlarm), ResourceType = typeof(ResManager))]
        [DefaultValue(false)]
        [Category("Функциональные настройки")]
        public bool? NoFailureIfZoneAlarm
        {
            get => noFailureIfZoneAlarm;
            set => Set(ref noFailureIfZoneAlarm, value);
        }

        private bool noBadToZone;
        /// <summary>
        /// Исключить передачу выхода в зону в случае SoftFailure при срабатывании выхода в TripMode, этапе тревоги или постановке на охрану.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.NoBadToZone), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public bool NoBadToZone
        {
            get => noBadToZone;
            set => Set(ref noBadToZone, value);
        }

        private bool autoOffIfBad;
        /// <summary>
        /// Автоматическое выключение выхода при выявлении неисправности устройства.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.AutoOffIfBad), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public bool AutoOffIfBad
        {
            get => autoOffIfBad;
            set => Set(ref autoOffIfBad, value);
        }

        /// <summary>
        /// PassiveMode is first chosen by device type in SetSettings and can then be overwritten by
        /// the Signal setter.
        /// </summary>
        private EExitMode passiveMode;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.Passive), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EExitMode PassiveMode
        {
            get => passiveMode;
            set => Set(ref passiveMode, value);
        }

        /// <summary>
        /// ActiveMode is checked by the DutyStage rule in ValidateConfiguration, so a real change
        /// re-runs validation.
        /// </summary>
        private EExitMode activeMode;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.Active), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EExitMode ActiveMode
        {
            get => activeMode;
            set
            {
                if(Set(ref activeMode, value))
                    ValidateConfiguration(new CustomErrorInfo());
            }
        }

        /// <summary>
        /// Unlike its neighbours, PowerOn has no undo/redo, JSON, compare, copy or display
        /// attributes. ValidateConfiguration reads PowerOff, not PowerOn.
        /// </summary>
        private EPower powerOn;
        public EPower PowerOn
        {
            get => powerOn;
            set => Set(ref powerOn, value);
        }

        private EPower powerOff;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.EditOnPowerOff), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EPower PowerOff
        {
            get => powerOff;
            set
            {
                // PowerOff is the second half of the DutyStage check, so a real change re-runs
                // validation.
                if(Set(ref powerOff, value))
                    ValidateConfiguration(new CustomErrorInfo());
            }
        }
        
        /// <summary>
        /// IsEditStartStage is computed from Signal and is excluded from mapping. The Signal setter
        /// raises its change notification.
        /// </summary>
        [NotMapped]
        public bool IsEditStartStage => Signal == EExitTypeSignal.OneStage;

        #endregion

        /// <summary>
        /// Call order: base settings first, then modes by device type, then Signal. For example, a
        /// Siren whose setting supplies DutyStage first gets Blinking/Active, and the Signal setter
        /// then turns this into Passive/Active. If Signal already held that value, the setter
        /// returns early and the type-based modes stay.
        /// </summary>
        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            base.SetSettings(deviceSetting);

            ActiveMode = Type == EDeviceType.Siren ? EExitMode.Blinking : EExitMode.Active;
            PassiveMode = Type == EDeviceType.Siren ? EExitMode.Active : EExitMode.Passive;
            // A missing signal or power value becomes its enum default through GetValueOrDefault.
            Signal = deviceSetting.TypeExitSignal.GetValueOrDefault();
            PowerOff = deviceSetting.PowerOff.GetValueOrDefault();
            
            // The two nullable flags take the catalogue defaults from DeviceInfo. The zone-alarm
            // flag is always reset to false here.
            NoFailureIfOff = deviceSetting.DeviceInfo.DefaultNoFailureIfOff;
            NoFailureIfOn = deviceSetting.DeviceInfo.DefaultNoFailureIfOn;
            NoFailureIfZoneAlarm = false;
        }

        public override string GetNoCompareMessage(Device element)
        {
            // A device of another type reaches GetCompare as null because of the as cast.
            return CompareProperty<ExitDevice>.GetCompare(this, element as ExitDevice);
        }

        public override int GetCRC()
        {
            // The CRC8 runs over the settings collected from the compare-attributed properties,
            // using their count as the length.
            var points = CompareProperty<ExitDevice>.GetCompareSettings(this);
            return Common.Extensions.CRC.CRC8(points.ToArray(), points.Count);
        }

        /// <summary>
        /// A warning is added only when the device type requires this check and the signal is
        /// DutyStage. Base validation always runs afterwards.
        /// </summary>
        protected override void ValidateConfiguration(CustomErrorInfo info)
        {
            //по стандарту. Если в настройках указано, что не релевантно
            if (DeviceType.NeedsPowerOnAndActiveModeValidation && Signal == EExitTypeSignal.DutyStage)
            {
                // Only two combinations pass: Passive with Zero, or Active with Ones. For example,
                // ActiveMode Blinking fails both tests and triggers the warning whatever PowerOff
                // is.
                if(ActiveMode != EExitMode.Passive || PowerOff != EPower.Zero)
                    if (ActiveMode != EExitMode.Active || PowerOff != EPower.Ones)
                        SetError(info, ErrorType.Warning, ResManager.AlarmModeAndPowerOnSettingsDoNotMatch);
            }
            base.ValidateConfiguration(info);
        }

        /// <summary>
        /// The list of algorithm modes comes straight from ExitHelper, is not stored on the entity
        /// and is excluded from mapping.
        /// </summary>
        [NotMapped] public List<ModeElementNode> ExitAlgorithmModeTypes => ExitHelper.ExitAlgorithmModeTypes;
    }
}
