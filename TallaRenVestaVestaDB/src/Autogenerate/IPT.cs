/*
 * Supplies constant IDeviceInfo values for a heat-detector kind whose serials run from 09000000 to
 * 09199999. Each getter returns a literal, so instances carry no state. Besides the range and
 * masks, it sets which options are editable, their defaults, two allowed device types and a
 * fire-temperature range. It shares the range, TypeString and device types with IP_Temp in this
 * document, but differs in temperature limits, EditNoBadNet and SubType.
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
	public sealed class IPT:IDeviceInfo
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
		/// The mask fixes only the leading "09"; the numeric bounds narrow it to 09000000 through
		/// 09199999.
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
		/// A new list is built on each read, so callers always get both entries and their own
		/// changes to the list are not kept.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{ EDeviceType.IP_018T, EDeviceType.IP_T_94 };
		public bool IsNeedCheckNoAddressDevice => false;
		/// <summary>
		/// The temperature range is 56 to 94, and the default sits on its lower bound, 56.
		/// </summary>
		public int MinTempFire => 56;
		public int MaxTempFire => 94;
		public int TempFireDefault => 56;
		/// <summary>
		/// Unlike IP_Temp, this kind lets EditNoBadNet be set, and it reports SubType 1 where
		/// IP_Temp reports 0.
		/// </summary>
		public bool EditNoBadNet => true;

		public byte SubType => 1;
		public bool IsChildrenPanel => true;
		#endregion
	}
}
