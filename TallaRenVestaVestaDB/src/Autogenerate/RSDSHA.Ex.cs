/*
 * Gives a fixed description of one device kind through IDeviceInfo. Each property returns a
 * constant, so no state is shared and reads need no order. It fixes a loop-mode device with an
 * eight-digit serial number and no child devices. Its entry signal defaults to hot detector and
 * may be edited, while its delay entry type may not. SubType is 3 here; RSDSHA_Eridan returns 5
 * and otherwise the same values.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class RSDSHA_Ex : IDeviceInfo
    {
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
        /// <summary>
        /// The pattern allows eight digit characters, the width of ViewMinSerialNumber and
        /// ViewMaxSerialNumber. Since 9599999 - 9500000 + 1 = 100000 serial numbers, NullMask
        /// leaves five X places after the fixed 095.
        /// </summary>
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
        /// <summary>
        /// All three ray check flags and all three drag flags are false here, while RSDSHA sets
        /// each drag flag true.
        /// </summary>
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
        /// ExitModes and DeviceTypes each create a new list on every read, so one caller's changes
        /// to a returned list never reach another caller. ExitModes is empty.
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
        public byte SubType => 3;
        public bool IsChildrenPanel => true;
    }
}
