/*
 * Supplies constant IDeviceInfo values for a fire-detector kind. It shares the serial range
 * 09200000 to 09299999, TypeString "ipp", image name and device types with IP_Fire in this
 * document. Each getter returns a literal, so an instance carries no state. The only value that
 * differs from IP_Fire is SubType, so code that must tell the two kinds apart by these values can
 * only use SubType; TypeString and the serial range are the same for both.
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
	public sealed class IP_Fire_IR_UV:IDeviceInfo
	{
		#region Свойства

		public int MinSerialNumber => 9200000;
		public string ViewMinSerialNumber => "09200000";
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
		/// <summary>
		/// NullMask fixes the "092" prefix that every serial in the range starts with once padded
		/// to eight digits.
		/// </summary>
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
		/// <summary>
		/// ExitModes and DeviceTypes build a fresh list on every read: the first is always empty
		/// and the second holds two entries. Any edits a caller makes are lost on the next read.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>();
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{ EDeviceType.IP_F, EDeviceType.IP_F_A1_IP_R1 };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;

		/// <summary>
		/// Set to 1 here, against 0 in IP_Fire.
		/// </summary>
		public byte SubType => 1;
		public bool IsChildrenPanel => true;
		#endregion
	}
}
