/*
 * Supplies the fixed settings of an indicator-mode device kind through IDeviceInfo. Every member
 * is an expression-bodied constant with no backing field, so reads have no side effects and can
 * happen in any order. Unlike the keyboard classes, this kind reports children, up to 3, and
 * accepts a mask whose last character may be X. Each read of a list property builds a new list,
 * and two string members return null.
 */
namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    using System.Collections.Generic;
    using TallaRen.Vesta.Common.Enums;

    public sealed class Display : IDeviceInfo
    {
        /// <summary>
        /// Counting both ends, the serial span holds 100000 values, 14900000 through 14999999, all
        /// beginning with the 149 that NullMask fixes.
        /// </summary>
        public int MinSerialNumber => 14900000;

        public string ViewMinSerialNumber => "14900000";

        public int MaxSerialNumber => 14999999;

        public string ViewMaxSerialNumber => "14999999";

        public bool HasChildrenDevice => true;

        /// <summary>
        /// Paired with HasChildrenDevice being true, this is the only nonzero child count among the
        /// classes here.
        /// </summary>
        public int MaxChildrenDevice => 3;

        public EDeviceMode Mode => EDeviceMode.Indicator;

        public int MinCountNoAddressDevice => default;

        public int MaxCountNoAddressDevice => default;

        /// <summary>
        /// TypeString and SensorType both return null, so a caller that reads either one must
        /// handle a null string.
        /// </summary>
        public string TypeString => null;

        public string SensorType => null;

        public string SvgSourse => "TabloSvg";

        /// <summary>
        /// The pattern admits seven digits followed by either a digit or the letter X, so a value
        /// such as 1490000X fits it while an all-digit value does too.
        /// </summary>
        public string Mask => "[0-9]{7}[0-9X]";

        public string NullMask => "149XXXXX";

        public bool EnabledState => true;

        public bool EditEntrySignal => false;

        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.TypeClosedOpen;

        public bool EditTypeEntry => false;

        public ETypeEntry DefaultTypeEntry => ETypeEntry.Fire;

        public bool EditExitSignal => true;

        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.TypeClosedOpen;

        public bool EditDeviceActive => true;

        public bool DefaultDeviceActive => false;

        public bool VisibleDeviceBreak => false;

        public bool VisibleDeviceShort => false;

        public bool EditDeviceAlarm => false;

        public EAlarm DefaultAlarm => EAlarm.Alarm;

        public bool DefaultNoFailureIfOff => false;

        public bool VisibleNoFailureIfOn => false;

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

        public List<EExitMode> ExitModes => new();

        /// <summary>
        /// Set to 0 here, against 63 for the keyboard classes and 255 for DisplayLight.
        /// </summary>
        public int MaxAddress => 0;

        public bool BlockedRay => true;

        /// <summary>
        /// A fresh two-element list on every read, holding Display and then Slave in that order.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new()
        {
            EDeviceType.Display,
            EDeviceType.Slave,
        };

        public bool IsNeedCheckNoAddressDevice => false;

        public int MinTempFire => default;

        public int MaxTempFire => default;

        public int TempFireDefault => default;

        public bool EditNoBadNet => false;

        public byte SubType => default;

        public bool IsChildrenPanel => false;
    }
}
