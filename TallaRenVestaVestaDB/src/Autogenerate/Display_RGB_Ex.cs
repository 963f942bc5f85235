/*
 * Supplies the IDeviceInfo settings for a second display kind as constant expression-bodied
 * properties, with no stored state. Every value matches Display_RGB except SubType, which is 1
 * here where Display_RGB returns 0. Code that picks one of the two by serial range, mask or
 * DeviceTypes gets the same answer for both, so only SubType separates them. Both list properties
 * build a new List on each read, so changing a returned list has no effect on later reads.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class Display_RGB_Ex : IDeviceInfo
	{
		/// <summary>
		/// This is the same 100000-serial range as Display_RGB, 15500000 to 15599999. The string
		/// forms already have eight characters, so no padding is needed.
		/// </summary>
		public int MinSerialNumber => 15500000;
		public string ViewMinSerialNumber => "15500000";

		public int MaxSerialNumber => 15599999;
		public string ViewMaxSerialNumber => "15599999";

		public bool HasChildrenDevice => true;
		public int MaxChildrenDevice => 10;

		public EDeviceMode Mode => EDeviceMode.OnlyAddress;

		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;

		public string TypeString => null;
		public string SensorType => null;
		public string SvgSourse => "TabloSvg";

		/// <summary>
		/// The last character may be X, as in 1550012X. The first seven characters must be digits.
		/// </summary>
		public string Mask => "[0-9]{7}[0-9X]";
		public string NullMask => "155XXXXX";

		public bool EnabledState => true;

		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Closed;

		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.Norm;

		public bool EditExitSignal => true;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Open;

		public bool EditDeviceActive => true;
		public bool DefaultDeviceActive => false;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;

		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.BadNet;
		public bool DefaultNoFailureIfOff => false;
		public bool VisibleNoFailureIfOn => false;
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

		public List<EExitMode> ExitModes => new List<EExitMode>();

		public int MaxAddress => 0;

		public bool BlockedRay => true;

		/// <summary>
		/// The list includes this kind and Display_RGB, matching the list that Display_RGB returns.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>() { EDeviceType.Display_RGB, EDeviceType.Display_RGB_Ex };

		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value 1 is the only thing that separates this class from Display_RGB, whose SubType
		/// is 0.
		/// </summary>
		public byte SubType => 1;
		public bool IsChildrenPanel => false;
	}
}
