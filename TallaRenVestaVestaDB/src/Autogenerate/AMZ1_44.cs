/*
 * Describes the AMZ1_44 unit itself through constant IDeviceInfo getters with no state. Unlike the
 * entry classes it may have up to eight child devices, combines the Panel and Module modes, has a
 * real numeric serial range and allows no non-addressed devices. Its serial range and the 162
 * prefix of NullMask are the same as those the entry classes show in their View strings and masks.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    // Блок контроля радиодатчиков АМЗ-1.44
    public sealed class AMZ1_44 : IDeviceInfo
    {
        /// <summary>
        /// The numeric bounds equal the View strings, so the range spans 16299997 - 16200000 + 1 =
        /// 99998 values.
        /// </summary>
        public int MinSerialNumber => 16200000;
        public string ViewMinSerialNumber => "16200000";
        public int MaxSerialNumber => 16299997;
        public string ViewMaxSerialNumber => "16299997";
        public bool HasChildrenDevice => true;
        public int MaxChildrenDevice => 8;
        /// <summary>
        /// Bitwise OR of the Panel and Module values of EDeviceMode.
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.Panel | EDeviceMode.Module;
        /// <summary>
        /// Both limits are 0, and IsNeedCheckNoAddressDevice below is false.
        /// </summary>
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        /// <summary>
        /// Null here, while each entry class uses "am44in".
        /// </summary>
        public string TypeString => null;
        public string SensorType => null;
        public string SvgSourse => "ModuleSvg";
        /// <summary>
        /// Seven digits then a digit or X; for example "1620000X" matches here, but an entry's
        /// [0-9]{8} would not match it.
        /// </summary>
        public string Mask => "[0-9]{7}[0-9X]";

        /// <summary>
        /// Five X positions, against four in the entry masks, whose last character is a fixed
        /// digit.
        /// </summary>
        public string NullMask => "162XXXXX";
        public bool EnabledState => true;
        public bool EditEntrySignal => true;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NotInvertedOrFire;
        public bool EditTypeEntry => true;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.SingleClosed;
        public bool EditExitSignal => true;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.FireWire;
        public bool EditDeviceActive => true;
        public bool DefaultDeviceActive => false;
        /// <summary>
        /// Break and short are hidden, alarm editing is off and the default is EAlarm.Off, the
        /// reverse of every entry class.
        /// </summary>
        public bool VisibleDeviceBreak => false;
        public bool VisibleDeviceShort => false;
        public bool EditDeviceAlarm => false;
        public EAlarm DefaultAlarm => EAlarm.Off;
        public bool DefaultNoFailureIfOff => false;
        public bool VisibleNoFailureIfOn => false;
        public bool DefaultNoFailureIfOn => false;
        public bool DefaultEnableAlarmAfterBad => false;
        public bool IsNeedCheckDeviceInRayA => false;
        /// <summary>
        /// Only ray A accepts a drag here, while the entry classes allow all three rays.
        /// </summary>
        public bool DragDeviceInRayA => true;
        public bool IsNeedCheckDeviceInRayB => false;
        public bool DragDeviceInRayB => false;
        public bool IsNeedCheckDeviceInRayC => false;
        public bool DragDeviceInRayC => false;
        public bool DropDeviceInGeneralGroup => true;
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        /// <summary>
        /// Exit keyboard and access key are true here but false for the entries, together with
        /// EditExitSignal being true.
        /// </summary>
        public bool ExitKeyboardDevice => true;
        public bool ExitAccessKeyDevice => true;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => true;
        public List<EExitMode> ExitModes => [];
        /// <summary>
        /// 0 here, against 255 for each entry.
        /// </summary>
        public int MaxAddress => 0;
        public bool BlockedRay => true;
        /// <summary>
        /// A new one-element list is built on every get.
        /// </summary>
        public List<EDeviceType> DeviceTypes => [EDeviceType.AMZ1X44];
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType => 0;
        public bool IsChildrenPanel => false;
    }
}
