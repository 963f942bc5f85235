/*
 * Supplies the fixed IDeviceInfo settings of the fourth entry of AMZ1_44 through literal getters,
 * with no fields and no call order to keep. It matches the other entry classes except for the
 * serial index 3, the final character of NullMask and the DeviceTypes value. Like them it allows 1
 * to 30 non-addressed devices, has exit signal editing turned off and permits dragging onto all
 * three rays.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    // Модуль АМЗ44 Вход 4 на плату
    public sealed class AMZ1_44Entry4 : IDeviceInfo
    {
        /// <summary>
        /// Minimum and maximum are both 3, a single-value range that equals the final digit of
        /// NullMask, while the View strings hold 16200000 to 16299997.
        /// </summary>
        public int MinSerialNumber => 3;
        public string ViewMinSerialNumber => "16200000";
        public int MaxSerialNumber => 3;
        public string ViewMaxSerialNumber => "16299997";
        public bool HasChildrenDevice => false;
        public int MaxChildrenDevice => 0;
        public EDeviceMode Mode => EDeviceMode.Detector;
        public int MinCountNoAddressDevice => 1;
        public int MaxCountNoAddressDevice => 30;
        public string TypeString => "am44in";
        public string SensorType => null;
        public string SvgSourse => "ModuleEntrySvg";
        /// <summary>
        /// Eight digits in a row, so a trailing X does not match here though the parent mask
        /// accepts it.
        /// </summary>
        public string Mask => @"[0-9]{8}";
        /// <summary>
        /// The last character 3 is the same as the serial number bounds.
        /// </summary>
        public string NullMask => "162XXXX3";
        public bool EnabledState => true;
        public bool EditEntrySignal => true;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NotInvertedOrFire;
        public bool EditTypeEntry => true;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.SingleClosed;
        public bool EditExitSignal => false;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.FireWire;
        public bool EditDeviceActive => true;
        public bool DefaultDeviceActive => false;
        public bool VisibleDeviceBreak => true;
        public bool VisibleDeviceShort => true;
        public bool EditDeviceAlarm => true;
        public EAlarm DefaultAlarm => EAlarm.On;
        public bool DefaultNoFailureIfOff => false;
        public bool VisibleNoFailureIfOn => false;
        public bool DefaultNoFailureIfOn => false;
        public bool DefaultEnableAlarmAfterBad => false;
        public bool IsNeedCheckDeviceInRayA => false;
        public bool DragDeviceInRayA => true;
        public bool IsNeedCheckDeviceInRayB => false;
        public bool DragDeviceInRayB => true;
        public bool IsNeedCheckDeviceInRayC => false;
        public bool DragDeviceInRayC => true;
        public bool DropDeviceInGeneralGroup => true;
        /// <summary>
        /// Entry keyboard and access key are on and both exit options are off, the same as in the
        /// other entries.
        /// </summary>
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        public bool ExitKeyboardDevice => false;
        public bool ExitAccessKeyDevice => false;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => true;
        /// <summary>
        /// Built anew as an empty list every time it is read.
        /// </summary>
        public List<EExitMode> ExitModes => [];
        public int MaxAddress => 255;
        public bool BlockedRay => true;
        /// <summary>
        /// Rebuilt on each read, with one device type.
        /// </summary>
        public List<EDeviceType> DeviceTypes => [EDeviceType.AMZ1_44InvEntry4];
        public bool IsNeedCheckNoAddressDevice => true;
        /// <summary>
        /// All fire temperature settings are 0.
        /// </summary>
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType => 0;
        public bool IsChildrenPanel => false;
    }
}
