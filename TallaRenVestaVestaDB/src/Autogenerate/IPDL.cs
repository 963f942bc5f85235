/*
 * Supplies fixed, read-only IDeviceInfo values for one detector kind. Every getter is
 * expression-bodied and returns a constant, so an instance holds no state and any instance answers
 * alike. The values set the serial-number range and display masks, which settings may be edited
 * and their defaults, the one allowed device type, and zeroed temperature limits. No call order is
 * needed.
 */
using TallaRen.Vesta.Common.DeviceTypes;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Utils;
using TallaRen.Vesta.Common.Utils.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Autogenerate;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class IPDL:IDeviceInfo
	{
		#region Свойства

		/// <summary>
		/// The numeric bounds and their View strings come in pairs: the string is the bound padded
		/// to eight digits with a leading zero, so 9300000 is shown as "09300000". That gives the
		/// View string the same digit count that Mask asks for.
		/// </summary>
		public int MinSerialNumber => 9300000;
		public string ViewMinSerialNumber => "09300000";
		public int MaxSerialNumber => 9399999;
		public string ViewMaxSerialNumber => "09399999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		public EDeviceMode Mode => EDeviceMode.Auto;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string TypeString => "ipdl";
		public string SensorType => null;
		public string SvgSourse => "SmokeDetectorSvg";
		public string Mask => "[0-9]{8}";
		/// <summary>
		/// The fixed part "093" is the prefix that every number from 09300000 to 09399999 starts
		/// with.
		/// </summary>
		public string NullMask => "093XXXXX";
		public bool EnabledState => true;
		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Sound;
		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.Hold;
		public bool EditExitSignal => false;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Temporary;
		public bool EditDeviceActive => false;
		public bool DefaultDeviceActive => true;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;
		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.NoWord;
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
		public bool DropDeviceInGeneralGroup => false;
		public bool EntryKeyboardDevice => true;
		public bool EntryAccessKeyDevice => true;
		public bool ExitKeyboardDevice => false;
		public bool ExitAccessKeyDevice => false;
		public bool PowerKeyboardDevice => false;
		public bool FailureKeyboardDevice => false;
		/// <summary>
		/// Both list getters build a new list on each read, so changes a caller makes to a returned
		/// list are not kept. ExitModes is always empty and DeviceTypes always holds one entry.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>();
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{ EDeviceType.IP_T };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;

		public byte SubType => 0;
		public bool IsChildrenPanel => true;
		#endregion
	}
}
