/*
 * Read-only catalogue entry for the fourth input-module type, tied to AMC1_4_2_SH4. It copies
 * AMC1_42Entry1 except for three values: the single serial value 3, NullMask ending in 3, and the
 * SH4 device type. Reading ExitModes or DeviceTypes allocates a new list each time, so a caller's
 * changes to either list do not carry over. The other flags match Entry1 through Entry3.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMC1_42Entry4 : IDeviceInfo
    {
        /// <summary>
        /// Min and Max are both 3, the last step of the 0 to 3 sequence across the Entry classes.
        /// The View strings are unchanged.
        /// </summary>
        public int MinSerialNumber => 3;
        public string ViewMinSerialNumber => "15900000";
        public int MaxSerialNumber => 3;
        public string ViewMaxSerialNumber => "15900000";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        /// <summary>
        /// For this mode, IsRootDevice from the interface returns false.
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.ModuleOrDevice;
        public int MinCountNoAddressDevice => 1;
        public int MaxCountNoAddressDevice => 10;
        /// <summary>
        /// This value is shared with all other Entry classes.
        /// </summary>
        public string TypeString => "am42in";
        public string SensorType => null;
        public string SvgSourse => "ModuleEntrySvg";
        /// <summary>
        /// Eight digits only; an X, which AMC1_42 allows in the last place, is rejected here.
        /// </summary>
        public string Mask => "[0-9]{8}";
        /// <summary>
        /// The final 3 pairs with the serial value 3.
        /// </summary>
        public string NullMask => "159XXXX3";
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
        /// <summary>
        /// Exit by keyboard or access key is off, while entry by either stays on.
        /// </summary>
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => true;
        public List<EExitMode> ExitModes => new List<EExitMode>();
        /// <summary>
        /// The address limit is 255, where the parent type allows 0.
        /// </summary>
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        /// <summary>
        /// This one-element list is rebuilt on each read. SH4 is the device type that separates
        /// this class from the other three Entry classes.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.AMC1_4_2_SH4};
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType=>0;
        public bool IsChildrenPanel => false;
    }
}
