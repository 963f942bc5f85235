/*
 * Read-only catalogue entry for one input-module type, tied to device type AMC1_4_2_SH1. Entry2
 * through Entry4 keep every setting here except three: the serial values, the last character of
 * NullMask and the DeviceTypes member, which step through 1, 2, 3 and SH2, SH3, SH4. Against
 * AMC1_42, the four Entry classes turn off exit-signal editing and the exit keyboard and
 * access-key options. They turn on break and short visibility, alarm editing and the ray A, B and
 * C checks.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMC1_42Entry1 : IDeviceInfo
    {
        /// <summary>
        /// Min and Max are both 0, so the numeric range holds the single value 0, while the View
        /// strings show 15900000. The single value goes up by one in each later Entry class.
        /// </summary>
        public int MinSerialNumber => 0;
        public string ViewMinSerialNumber => "15900000";
        public int MaxSerialNumber => 0;
        public string ViewMaxSerialNumber => "15900000";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        /// <summary>
        /// ModuleOrDevice is not one of the modes IsRootDevice accepts, so that interface default
        /// returns false for this type.
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.ModuleOrDevice;
        /// <summary>
        /// From one to ten no-address devices are allowed, although IsNeedCheckNoAddressDevice
        /// below is false.
        /// </summary>
        public int MinCountNoAddressDevice => 1;
        public int MaxCountNoAddressDevice => 10;
        /// <summary>
        /// All four Entry classes share this string unchanged.
        /// </summary>
        public string TypeString => "am42in";
        public string SensorType => null;
        public string SvgSourse => "ModuleEntrySvg";
        /// <summary>
        /// Eight digits with no X, stricter than the AMC1_42 mask.
        /// </summary>
        public string Mask => "[0-9]{8}";
        /// <summary>
        /// The final character equals the single serial value: 0 here.
        /// </summary>
        public string NullMask => "159XXXX0";
        public bool EnabledState => true;
        public bool EditEntrySignal => true;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NormallyOpen;
        public bool EditTypeEntry => true;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.N3;
        public bool EditExitSignal => false;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Pressing;
        public bool EditDeviceActive => true;
        public bool DefaultDeviceActive => false;
        public bool VisibleDeviceBreak => true;
        public bool VisibleDeviceShort => true;
        public bool EditDeviceAlarm => true;
        public EAlarm DefaultAlarm => EAlarm.No;
        public bool DefaultNoFailureIfOff => false;
        public bool VisibleNoFailureIfOn => false;
        public bool DefaultNoFailureIfOn => false;
        public bool DefaultEnableAlarmAfterBad => false;
        public bool IsNeedCheckDeviceInRayA => true;
        public bool DragDeviceInRayA => true;
        public bool IsNeedCheckDeviceInRayB => true;
        public bool DragDeviceInRayB => false;
        public bool IsNeedCheckDeviceInRayC => true;
        public bool DragDeviceInRayC => true;
        public bool DropDeviceInGeneralGroup => true;
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => true;
        public List<EExitMode> ExitModes => new List<EExitMode>();
        /// <summary>
        /// The limit is 255, where AMC1_42 allows 0.
        /// </summary>
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        /// <summary>
        /// A new one-element list is built on each read. SH1 is one of the three values that differ
        /// among the Entry classes.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.AMC1_4_2_SH1};
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType=>0;
        public bool IsChildrenPanel => false;
    }
}
