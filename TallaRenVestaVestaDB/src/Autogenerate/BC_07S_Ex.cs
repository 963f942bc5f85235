/*
 * Describes the BC-07S-Ex model through IDeviceInfo. Every getter returns a constant, so instances
 * carry no state. Apart from SubType, each member returns the same value as in BC_07S, and the
 * serial range, masks and TypeString are also those of BC_07_Ex. A change to one of these three
 * classes may need the same change in the others.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Migrations;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Table VestaPanelSettings
    /// BC-07S-Ex
    /// </summary>
    public sealed class BC_07S_Ex : IDeviceInfo
    {
        /// <summary>
        /// Counting both ends, 14800000 to 14899999 holds 100,000 serial numbers. All are eight
        /// digits long and all begin with 148, which NullMask repeats.
        /// </summary>
        public int MinSerialNumber => 14800000;
        /// <summary>
        /// Text copies of the bounds, kept equal to the integers by hand rather than computed.
        /// </summary>
        public string ViewMinSerialNumber => "14800000";
        public int MaxSerialNumber => 14899999;
        public string ViewMaxSerialNumber => "14899999";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        public EDeviceMode Mode => EDeviceMode.TestMode;
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        public string? TypeString => "bc07";
        public string? SensorType => null;
        public string? SvgSourse => "SirenComboSvg";
        public string Mask => "[0-9]{8}";
        public string? NullMask => "148XXXXX";
        public bool EnabledState => true;
        public bool EditEntrySignal => false;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NC_RaySensor_EOL;
        public bool EditTypeEntry => false;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.ConditionallyThreeState;
        public bool EditExitSignal => true;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.OC_Max;
        public bool EditDeviceActive => false;
        public bool DefaultDeviceActive => true;
        public bool VisibleDeviceBreak => false;
        public bool VisibleDeviceShort => false;
        public bool EditDeviceAlarm => false;
        public EAlarm DefaultAlarm => EAlarm.Fire;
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
        /// Built anew on each read, so edits by a caller do not carry over. There is no NoControl
        /// entry.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Add, EExitMode.Replace };
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        /// <summary>
        /// Same four types in the same order as BC_07S. BC_07_Ex lists the same types with Fire
        /// first and Off third.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.SirenCombo_Off, EDeviceType.SirenCombo_Normal, EDeviceType.SirenCombo_Fire, EDeviceType.SirenCombo_FireAndGuard };
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        /// <summary>
        /// The value 2 is the only one that tells this class apart from BC_07S, whose members
        /// otherwise match it.
        /// </summary>
        public byte SubType => 2;
        public bool IsChildrenPanel => true;
    }
}
