/*
 * Describes one CAN-mode device kind through IDeviceInfo with constant property values, so it
 * holds no state and needs no call order. Unlike RSDSHA and its siblings, it has no serial range
 * (both bounds are 0), a MaxAddress of 0, and no editable settings. It may hold up to 255 child
 * devices, and its only device type is HeadAdapter.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class SHUK : IDeviceInfo
    {
        public int MinSerialNumber => 0;
        public string ViewMinSerialNumber => "0";
        public int MaxSerialNumber => 0;
        public string ViewMaxSerialNumber => "0";
        /// <summary>
        /// Child devices are allowed up to 255, while IsChildrenPanel below is false. The two flags
        /// are separate and are read independently.
        /// </summary>
        public bool HasChildrenDevice => true;
        public int MaxChildrenDevice => 255;
        public EDeviceMode Mode => EDeviceMode.CAN;
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        /// <summary>
        /// TypeString and SensorType both return null, so any caller reading them must handle a
        /// null string.
        /// </summary>
        public string TypeString => null;
        public string SensorType => null;
        public string SvgSourse => "ModuleSvg";
        public string Mask => "";
        public string NullMask => "None";
        /// <summary>
        /// EnabledState, DefaultDeviceActive and both the break and short visibility flags are
        /// false here, where the RSDSHA classes set them true.
        /// </summary>
        public bool EnabledState => false;
        public bool EditEntrySignal => false;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NC;
        public bool EditTypeEntry => false;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.Normal;
        public bool EditExitSignal => false;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Key;
        public bool EditDeviceActive => false;
        public bool DefaultDeviceActive => false;
        public bool VisibleDeviceBreak => false;
        public bool VisibleDeviceShort => false;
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
        public bool DropDeviceInGeneralGroup => false;
        public bool EntryKeyboardDevice => false;
        public bool EntryAccessKeyDevice => false;
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => false;
        public List<EExitMode> ExitModes => new();
        public int MaxAddress => 0;
        public bool BlockedRay => true;
        public List<EDeviceType> DeviceTypes => new() { EDeviceType.HeadAdapter };
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType => 0;
        public bool IsChildrenPanel => false;
    }
}
