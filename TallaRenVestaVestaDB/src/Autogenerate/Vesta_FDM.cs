/*
 * Gives the fixed IDeviceInfo values for one RayBridge-mode device kind whose only device type is
 * ManualStation. Every property is a constant, so there is no shared state or call order. Its
 * serial numbers are small, from 1 to 60, and its entry signal is fixed to Fire with no editing
 * allowed.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class Vesta_FDM : IDeviceInfo
    {
        /// <summary>
        /// Both bounds are shown without padding, so each view string equals its number.
        /// </summary>
        public int MinSerialNumber => 1;
        public string ViewMinSerialNumber => "1";
        public int MaxSerialNumber => 60;
        public string ViewMaxSerialNumber => "60";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        public EDeviceMode Mode => EDeviceMode.RayBridge;
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        public string TypeString => "mc2_leo";
        public string SensorType => "mcp";
        public string SvgSourse => "ManualCallPointSvg";
        /// <summary>
        /// The pattern takes a non-zero digit followed by at most one more digit, so it admits 1 to
        /// 99. For example, "7" and "60" pass, and so does "75", which lies above MaxSerialNumber
        /// 60. The upper limit is held by the numeric bound, not by the mask. NullMask gives two X
        /// places.
        /// </summary>
        public string Mask => "[1-9][0-9]{0,1}";
        public string NullMask => "XX";
        public bool EnabledState => true;
        public bool EditEntrySignal => false;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Fire;
        public bool EditTypeEntry => false;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.Normal;
        public bool EditExitSignal => false;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Key;
        public bool EditDeviceActive => false;
        public bool DefaultDeviceActive => true;
        public bool VisibleDeviceBreak => false;
        public bool VisibleDeviceShort => false;
        public bool EditDeviceAlarm => false;
        public EAlarm DefaultAlarm => EAlarm.Without;
        public bool DefaultNoFailureIfOff => false;
        public bool VisibleNoFailureIfOn => false;
        public bool DefaultNoFailureIfOn => false;
        public bool DefaultEnableAlarmAfterBad => false;
        /// <summary>
        /// The ray flags differ by ray. Rays A and C allow dragging without the check flag, while
        /// ray B sets the check flag and forbids dragging.
        /// </summary>
        public bool IsNeedCheckDeviceInRayA => false;
        public bool DragDeviceInRayA => true;
        public bool IsNeedCheckDeviceInRayB => true;
        public bool DragDeviceInRayB => false;
        public bool IsNeedCheckDeviceInRayC => false;
        public bool DragDeviceInRayC => true;
        public bool DropDeviceInGeneralGroup => false;
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => false;
        public List<EExitMode> ExitModes => new();
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        public List<EDeviceType> DeviceTypes => new() { EDeviceType.ManualStation };
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType => 0;
        public bool IsChildrenPanel => false;
    }
}
