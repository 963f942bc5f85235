/*
 * Supplies constant IDeviceInfo values for a fire-detector kind with serials from 09200000 to
 * 09299999. Every getter returns a literal, so instances hold no state and any instance answers
 * alike. It fixes the masks, which settings are editable and their defaults, two allowed device
 * types and zeroed temperature limits. IP_Fire_IR_UV in this document returns the same values
 * except SubType, which is 0 here and 1 there, so among these values SubType alone tells the two
 * apart.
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
	public sealed class IP_Fire:IDeviceInfo
	{
		#region Свойства

		public int MinSerialNumber => 9200000;
		public string ViewMinSerialNumber => "09200000";
		/// <summary>
		/// The View strings are the numeric bounds padded to eight digits, so 9299999 becomes
		/// "09299999", matching the eight digits Mask asks for. NullMask keeps their common prefix
		/// "092".
		/// </summary>
		public int MaxSerialNumber => 9299999;
		public string ViewMaxSerialNumber => "09299999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		public EDeviceMode Mode => EDeviceMode.Auto;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string TypeString => "ipp";
		public string SensorType => null;
		public string SvgSourse => "FireDetectorSvg";
		public string Mask => "[0-9]{8}";
		public string NullMask => "092XXXXX";
		public bool EnabledState => true;
		public bool EditEntrySignal => true;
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
		public List<EExitMode> ExitModes => new List<EExitMode>();
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		/// <summary>
		/// Each read builds a new list, so a caller's edits to it are not kept.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{ EDeviceType.IP_F, EDeviceType.IP_F_A1_IP_R1 };
		public bool IsNeedCheckNoAddressDevice => false;
		/// <summary>
		/// The minimum, maximum and default temperatures are all zero.
		/// </summary>
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;

		public byte SubType => 0;
		public bool IsChildrenPanel => true;
		#endregion
	}
}
