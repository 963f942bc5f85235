/*
 * Describes one device kind to code that takes an IDeviceInfo. Every property is an
 * expression-bodied constant, so the class holds no state, and reads in any number and any order
 * give the same values. The values set an eight-digit serial range, loop mode with no child
 * devices, default signal settings, and which of those settings may be edited. Apart from SubType,
 * which is 5 here and 3 in RSDSHA_Ex, the two classes return the same values.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class RSDSHA_Eridan : IDeviceInfo
    {
        /// <summary>
        /// The range 9500000 to 9599999 holds 100000 numbers. Written with eight digits it runs
        /// from 09500000 to 09599999. That is why the view strings keep a leading zero and NullMask
        /// fixes the prefix 095 and leaves five X places.
        /// </summary>
        public int MinSerialNumber => 9500000;
        public string ViewMinSerialNumber => "09500000";
        public int MaxSerialNumber => 9599999;
        public string ViewMaxSerialNumber => "09599999";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        public EDeviceMode Mode => EDeviceMode.Loop;
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        public string TypeString => "ipr";
        public string SensorType => null;
        public string SvgSourse => "ManualCallSvg";
        public string Mask => "[0-9]{8}";
        public string NullMask => "095XXXXX";
        public bool EnabledState => true;
        public bool EditEntrySignal => true;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.HotDetector;
        public bool EditTypeEntry => false;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.Delay;
        public bool EditExitSignal => false;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Key;
        public bool EditDeviceActive => false;
        public bool DefaultDeviceActive => true;
        public bool VisibleDeviceBreak => true;
        public bool VisibleDeviceShort => true;
        public bool EditDeviceAlarm => false;
        public EAlarm DefaultAlarm => EAlarm.Without;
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
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => false;
        /// <summary>
        /// Each read builds a new list instance, so changes a caller makes to a returned list are
        /// not seen by later reads.
        /// </summary>
        public List<EExitMode> ExitModes => new();
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        public List<EDeviceType> DeviceTypes => new() { EDeviceType.SmokeOpenSpace, EDeviceType.Combined, EDeviceType.SmokeChamber };
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType => 5;
        public bool IsChildrenPanel => true;
    }
}
