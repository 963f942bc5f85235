/*
 * Describes the BC-07S model through IDeviceInfo with constant getters only. Its serial range,
 * TypeString and NullMask equal those of BC_07S_Ex and BC_07_Ex. Among the three, SubType (3 here,
 * 2 and 1 there) is the value that always differs. BC_07_Ex also differs in SvgSourse and in the
 * order of DeviceTypes.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Migrations;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Table VestaPanelSettings
    /// BC-07S
    /// </summary>
    public sealed class BC_07S : IDeviceInfo
    {
		/// <summary>
		/// From 14800000 to 14899999 is 100,000 serial numbers counting both ends, and both bounds
		/// are eight digits, as Mask requires.
		/// </summary>
		public int MinSerialNumber => 14800000;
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
		/// <summary>
		/// The leading 148 matches the first three digits of every number in the serial range.
		/// </summary>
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
        /// A new list is built on each read. Only Add and Replace are offered, without the
        /// NoControl mode that AVO allows.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Add, EExitMode.Replace };
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		/// <summary>
		/// Four siren-combo types in the order Off, Normal, Fire, FireAndGuard. The list is rebuilt
		/// on every read.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.SirenCombo_Off, EDeviceType.SirenCombo_Normal, EDeviceType.SirenCombo_Fire, EDeviceType.SirenCombo_FireAndGuard };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value 3 sets this class apart from BC_07S_Ex (2) and BC_07_Ex (1), which share its
		/// serial range.
		/// </summary>
		public byte SubType => 3;
		public bool IsChildrenPanel => true;
    }
}
