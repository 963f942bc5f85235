/*
 * Describes the BC-07-Ex model through IDeviceInfo as a set of constant getters with no stored
 * state. It shares its serial range, TypeString and NullMask with the two BC-07S classes. It
 * differs from them in three places: SubType is 1, SvgSourse is SirenSoundSvg rather than
 * SirenComboSvg, and DeviceTypes comes in a different order.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Migrations;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Table VestaPanelSettings
    /// BC-07-Ex
    /// </summary>
	public sealed class BC_07_Ex : IDeviceInfo
	{
		/// <summary>
		/// From 14800000 through 14899999 is 100,000 serial numbers if both ends count, and this
		/// range overlaps the BC-07S ranges completely.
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
		/// <summary>
		/// The only one of the three BC-07 classes whose SvgSourse is not SirenComboSvg.
		/// </summary>
		public string? SvgSourse => "SirenSoundSvg";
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
        /// A new list on each read, holding Add and Replace.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Add, EExitMode.Replace };
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		/// <summary>
		/// Holds the same four members as BC_07S with Fire and Off swapped in position. A caller
		/// that relies on list order therefore gets a different first element here.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.SirenCombo_Fire, EDeviceType.SirenCombo_Normal, EDeviceType.SirenCombo_Off, EDeviceType.SirenCombo_FireAndGuard };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value is 1, against 3 for BC_07S and 2 for BC_07S_Ex.
		/// </summary>
		public byte SubType => 1;
		public bool IsChildrenPanel => true;
    }
}
