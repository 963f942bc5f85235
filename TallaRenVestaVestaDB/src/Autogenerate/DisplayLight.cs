/*
 * Supplies the fixed settings of a light-indicator device kind through IDeviceInfo. Every member
 * is an expression-bodied getter with no fields, so an instance holds no state and its members can
 * be read in any order. It lists three exit modes and allows addresses up to 255, the highest
 * limit among the classes here. Each read of either list property builds a new list, so changes a
 * caller makes to a returned list do not carry over to later reads.
 */
namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    using System.Collections.Generic;
    using TallaRen.Vesta.Common.Enums;

    public sealed class DisplayLight : IDeviceInfo
    {
        public int MinSerialNumber => 3;

        public string ViewMinSerialNumber => "14900000";

        public int MaxSerialNumber => 3;

        public string ViewMaxSerialNumber => "14999999";

        public bool HasChildrenDevice => false;

        public int MaxChildrenDevice => default;

        public EDeviceMode Mode => EDeviceMode.IndicatorLight;

        public int MinCountNoAddressDevice => default;

        public int MaxCountNoAddressDevice => default;

        public string TypeString => "aso";

        public string SensorType => null;

        public string SvgSourse => "TabloSvg";

        /// <summary>
        /// Exactly eight digits of any value; unlike Display, the last character cannot be X.
        /// </summary>
        public string Mask => "[0-9]{8}";

        public string NullMask => "149XXXX3";

        public bool EnabledState => true;

        public bool EditEntrySignal => false;

        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.TypeClosedOpen;

        public bool EditTypeEntry => false;

        public ETypeEntry DefaultTypeEntry => ETypeEntry.Fire;

        public bool EditExitSignal => true;

        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.TypeClosedOpen;

        public bool EditDeviceActive => true;

        public bool DefaultDeviceActive => true;

        public bool VisibleDeviceBreak => false;

        public bool VisibleDeviceShort => false;

        public bool EditDeviceAlarm => false;

        public EAlarm DefaultAlarm => EAlarm.Alarm;

        public bool DefaultNoFailureIfOff => false;

        public bool VisibleNoFailureIfOn => true;

        public bool DefaultNoFailureIfOn => false;

        public bool DefaultEnableAlarmAfterBad => false;

        public bool IsNeedCheckDeviceInRayA => false;

        public bool DragDeviceInRayA => false;

        public bool IsNeedCheckDeviceInRayB => false;

        public bool DragDeviceInRayB => false;

        public bool IsNeedCheckDeviceInRayC => false;

        public bool DragDeviceInRayC => false;

        public bool DropDeviceInGeneralGroup => true;

        public bool EntryKeyboardDevice => false;

        public bool EntryAccessKeyDevice => false;

        public bool ExitKeyboardDevice => true;

        public bool ExitAccessKeyDevice => true;

        public bool PowerKeyboardDevice => false;

        public bool FailureKeyboardDevice => false;

        /// <summary>
        /// Three entries in fixed order, WarningSound, WarningLight and Critical, so a caller that
        /// indexes into the list sees that order on every read.
        /// </summary>
        public List<EExitMode> ExitModes => new()
        {
            EExitMode.WarningSound,
            EExitMode.WarningLight,
            EExitMode.Critical,
        };

        /// <summary>
        /// The largest address limit here, against 63 for the keyboard classes and 0 for Display.
        /// </summary>
        public int MaxAddress => 255;

        public bool BlockedRay => true;

        /// <summary>
        /// Rebuilt on each read with DisplayLight as its single element.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new()
        {
            EDeviceType.DisplayLight
        };

        public bool IsNeedCheckNoAddressDevice => false;

        /// <summary>
        /// The three fire temperature values are all 0 through default.
        /// </summary>
        public int MinTempFire => default;

        public int MaxTempFire => default;

        public int TempFireDefault => default;

        public bool EditNoBadNet => false;

        /// <summary>
        /// default for byte is 0, the same SubType every class here returns.
        /// </summary>
        public byte SubType => default;

        public bool IsChildrenPanel => false;
    }
}
