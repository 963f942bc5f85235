/*
 * Describes one device kind to the rest of the program through the IDeviceInfo contract. Every
 * member is an expression-bodied property that returns a constant, and the class has no fields,
 * constructor or state, so any instance answers the same way. Callers read its serial-number
 * limits, input masks, edit permissions and default settings from it. Because each getter runs
 * again on every read, the two list properties build a new List each time, so a caller that adds
 * to one never changes what the next caller gets.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class Display_RGB : IDeviceInfo
	{
		/// <summary>
		/// 15500000 to 15599999 spans 100000 serials, and every one of them starts with 155, the
		/// fixed prefix shown in NullMask.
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
		/// Accepts eight characters: seven digits followed by a digit or X. For example, 15500127
		/// and 1550012X both fit, but 155001X2 does not.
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

		/// <summary>
		/// A new empty list is built on each read, so this kind offers no exit modes.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>();

		public int MaxAddress => 0;

		public bool BlockedRay => true;

		/// <summary>
		/// The list names both display kinds, so this class and Display_RGB_Ex return the same
		/// pair. SubType is the value that tells them apart.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>() { EDeviceType.Display_RGB, EDeviceType.Display_RGB_Ex };

		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => false;
	}
}
