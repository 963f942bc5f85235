/*
 * Supplies constant IDeviceInfo values for a heat-detector kind with serials from 09000000 to
 * 09199999. Each getter returns a literal, so instances hold no state. It has the same range,
 * TypeString "tepl", image and device types as IPT in this document. It differs in its
 * fire-temperature limits, in EditNoBadNet being false, and in SubType being 0 rather than 1.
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
	public sealed class IP_Temp:IDeviceInfo
	{
		#region Свойства

		public int MinSerialNumber => 9000000;
		public string ViewMinSerialNumber => "09000000";
		public int MaxSerialNumber => 9199999;
		public string ViewMaxSerialNumber => "09199999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		public EDeviceMode Mode => EDeviceMode.Auto;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string TypeString => "tepl";
		public string SensorType => null;
		public string SvgSourse => "HeatDetectorSvg";
		public string Mask => "[0-9]{8}";
		/// <summary>
		/// Only the leading "09" is fixed here; MinSerialNumber and MaxSerialNumber hold the
		/// narrower bounds, and their View strings are padded to the eight digits of Mask.
		/// </summary>
		public string NullMask => "09XXXXXX";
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
		/// A new list is built on each read, so callers get both entries every time and their edits
		/// are not kept.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{ EDeviceType.IP_018T, EDeviceType.IP_T_94 };
		public bool IsNeedCheckNoAddressDevice => false;
		/// <summary>
		/// Temperatures run from 54 to 130 with a default of 70, so the default lies inside the
		/// range, unlike IPT, where it equals the minimum of 56.
		/// </summary>
		public int MinTempFire => 54;
		public int MaxTempFire => 130;
		public int TempFireDefault => 70;
		public bool EditNoBadNet => false;

		public byte SubType => 0;
		public bool IsChildrenPanel => true;
		#endregion
	}
}
