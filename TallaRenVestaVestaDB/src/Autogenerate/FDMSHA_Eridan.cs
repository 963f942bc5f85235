/*
 * Describes another device kind through IDeviceInfo, using expression-bodied properties that
 * return fixed values and keep no state. Every property matches FDMSHA and FDMSHA_Ex except
 * SubType, which is 4 here. Any rule that reads the range, masks or DeviceTypes therefore treats
 * the three kinds alike, and only SubType lets callers separate them. Each read of ExitModes or
 * DeviceTypes returns a newly built List, so changes a caller makes to one never reach the next
 * caller.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class FDMSHA_Eridan : IDeviceInfo
	{
		/// <summary>
		/// The range 9500000 to 9599999 holds 100000 serials. The leading zero appears only in the
		/// View strings, for example 09500000.
		/// </summary>
		public int MinSerialNumber => 9500000;
		public string ViewMinSerialNumber => "09500000";

		public int MaxSerialNumber => 9599999;
		public string ViewMaxSerialNumber => "09599999";

		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;

		public EDeviceMode Mode => EDeviceMode.OnlyNoAddress;

		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;

		public string TypeString => "ipr";
		public string SensorType => null;
		public string SvgSourse => "ManualCallPointSvg";

		/// <summary>
		/// This pattern allows digits only and needs all eight of them, so a serial in this range
		/// must keep its leading 0 to match.
		/// </summary>
		public string Mask => "[0-9]{8}";
		public string NullMask => "095XXXXX";

		public bool EnabledState => true;

		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Opened;

		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.Norm;

		public bool EditExitSignal => false;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Open;

		public bool EditDeviceActive => false;
		public bool DefaultDeviceActive => true;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;

		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.BadNet;
		public bool DefaultNoFailureIfOff => false;
		public bool VisibleNoFailureIfOn => false;
		public bool DefaultNoFailureIfOn => false;
		public bool DefaultEnableAlarmAfterBad => false;

		public bool IsNeedCheckDeviceInRayA => false;
		public bool DragDeviceInRayA => true;

		public bool IsNeedCheckDeviceInRayB => true;
		public bool DragDeviceInRayB => false;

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
		/// The list is empty and new on every read, so this kind offers no exit modes.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>();

		public int MaxAddress => 255;

		public bool BlockedRay => true;

		/// <summary>
		/// This is the same three-entry list that FDMSHA returns, and it includes this kind.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>() { EDeviceType.FDMSHA, EDeviceType.FDMSHABeep, EDeviceType.FDMSHA_Eridan };

		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value 4 is what separates this kind from FDMSHA, which returns 0, and from
		/// FDMSHA_Ex, which returns 2.
		/// </summary>
		public byte SubType => 4;
		public bool IsChildrenPanel => true;
	}
}
