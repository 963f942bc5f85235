/*
 * Supplies the fixed settings of one keyboard-mode device kind through IDeviceInfo. Every member
 * is an expression-bodied getter and the class has no fields, so an instance holds no state and
 * its properties can be read in any order. The serial bounds, their text forms and NullMask agree:
 * every value from 10200000 to 10299999 has eight digits and begins with 102. Each read of a list
 * property builds a new list.
 */
namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    using System.Collections.Generic;
    using TallaRen.Vesta.Common.Enums;

    public sealed class DC3232 : IDeviceInfo
    {
        /// <summary>
        /// Counting both ends, the span from MinSerialNumber to MaxSerialNumber holds 100000
        /// values, 10200000 through 10299999.
        /// </summary>
        public int MinSerialNumber => 10200000;

        public string ViewMinSerialNumber => "10200000";

        public int MaxSerialNumber => 10299999;

        public string ViewMaxSerialNumber => "10299999";

        public bool HasChildrenDevice => false;

        /// <summary>
        /// default for int is 0, which matches HasChildrenDevice being false.
        /// </summary>
        public int MaxChildrenDevice => default;

        public EDeviceMode Mode => EDeviceMode.KeyBoard;

        public int MinCountNoAddressDevice => default;

        public int MaxCountNoAddressDevice => default;

        public string TypeString => "DC3232";

        public string SensorType => null;

        public string SvgSourse => "KeyboardSvg";

        /// <summary>
        /// The pattern asks for exactly eight digits of any value, so on its own it admits numbers
        /// outside the 102 prefix that the serial bounds and NullMask fix.
        /// </summary>
        public string Mask => "[0-9]{8}";

        public string NullMask => "102XXXXX";

        public bool EnabledState => true;

        public bool EditEntrySignal => false;

        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.TypeClosedOpen;

        public bool EditTypeEntry => false;

        public ETypeEntry DefaultTypeEntry => ETypeEntry.Fire;

        public bool EditExitSignal => false;

        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.TypeClosedOpen;

        public bool EditDeviceActive => false;

        public bool DefaultDeviceActive => true;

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

        public bool DropDeviceInGeneralGroup => false;

        public bool EntryKeyboardDevice => false;

        public bool EntryAccessKeyDevice => false;

        public bool ExitKeyboardDevice => false;

        public bool ExitAccessKeyDevice => false;

        public bool PowerKeyboardDevice => false;

        public bool FailureKeyboardDevice => false;

        /// <summary>
        /// A new empty list is created on every read, so anything a caller adds to it is gone on
        /// the next read.
        /// </summary>
        public List<EExitMode> ExitModes => new();

        public int MaxAddress => 63;

        public bool BlockedRay => true;

        /// <summary>
        /// This list is also rebuilt on each read and holds a single element, DC3232TKDoor.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new()
        {
            EDeviceType.DC3232TKDoor
        };

        public bool IsNeedCheckNoAddressDevice => false;

        /// <summary>
        /// The three fire temperature values are all 0 through default, like the other
        /// default-valued members here.
        /// </summary>
        public int MinTempFire => default;

        public int MaxTempFire => default;

        public int TempFireDefault => default;

        public bool EditNoBadNet => false;

        public byte SubType => default;

        public bool IsChildrenPanel => false;
    }
}
