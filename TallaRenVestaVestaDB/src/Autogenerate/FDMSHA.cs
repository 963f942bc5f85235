/*
 * Gives the IDeviceInfo description of one device kind as constants returned by expression-bodied
 * properties, with no fields or state to set up first. It shares its serial range, masks, defaults
 * and DeviceTypes list with FDMSHA_Eridan and FDMSHA_Ex; among the three, only SubType differs.
 * Callers read its limits and flags directly, and each read of a list property builds a new List.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class FDMSHA : IDeviceInfo
	{
		/// <summary>
		/// As an int, 9500000 has only seven digits. The View strings add a leading zero to make
		/// eight characters, which lines up with the eight-digit Mask and the 095 prefix in
		/// NullMask.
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
		/// Exactly eight digits are required and X is not allowed, so a serial such as 09512345
		/// fits only when written with its leading zero.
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

		public List<EExitMode> ExitModes => new List<EExitMode>();

		public int MaxAddress => 255;

		public bool BlockedRay => true;

		/// <summary>
		/// The list names three kinds: FDMSHA, FDMSHABeep and FDMSHA_Eridan.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>() { EDeviceType.FDMSHA, EDeviceType.FDMSHABeep, EDeviceType.FDMSHA_Eridan };

		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value is 0 here, while FDMSHA_Ex returns 2 and FDMSHA_Eridan returns 4.
		/// </summary>
		public byte SubType => 0;
		/// <summary>
		/// This is true for this kind, whereas the Display_RGB classes return false.
		/// </summary>
		public bool IsChildrenPanel => true;
	}
}
