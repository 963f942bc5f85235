/*
 * Describes one device model to the rest of the program through IDeviceInfo. Every member is an
 * expression-bodied getter that returns a fixed value, so the class holds no state and all
 * instances behave the same. Callers read from it the serial range and masks, the defaults for
 * entry and exit signals, and which settings are editable or visible. They also read the allowed
 * exit modes, device types and address limit.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Migrations;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Table VestaPanelSettings
    /// AVO
    /// </summary>
	public sealed class AVO : IDeviceInfo
	{
		/// <summary>
		/// The range runs from 14500000 to 14799999, which is 300,000 serial numbers if both ends
		/// count. Both bounds are eight digits long, matching Mask.
		/// </summary>
		public int MinSerialNumber => 14500000;
		/// <summary>
		/// The View strings repeat the integer bounds as text and are not derived from them, so a
		/// change to a bound must be made to both members by hand.
		/// </summary>
		public string ViewMinSerialNumber => "14500000";
		public int MaxSerialNumber => 14799999;
		public string ViewMaxSerialNumber => "14799999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		public EDeviceMode Mode => EDeviceMode.TestMode;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string? TypeString => "aso";
		public string? SensorType => null;
		public string? SvgSourse => "TabloSvg";
		public string Mask => "[0-9]{8}";
		/// <summary>
		/// Shares the leading 14 with both serial bounds.
		/// </summary>
		public string? NullMask => "14XXXXXX";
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
        /// Each read builds a fresh list, so a caller that adds or removes items changes only its
        /// own copy. NoControl is offered here but not in the BC-07 classes.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Add, EExitMode.Replace, EExitMode.NoControl };
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.OutputModule_AVO };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => true;
	}
}
