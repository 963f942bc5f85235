/*
 * Describes one exit output of the module as constant IDeviceInfo settings, with no state. The
 * serial bounds hold a single index value, 0, while the view strings still show the module's
 * range. The exit is Exit-only and has no children. It allows 1 to 99 no-address devices and
 * addresses up to 255. The Exit2 to Exit4 descriptions differ only in their index, the last digit
 * of NullMask and the device type.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class AMR1_04Exit1 : IDeviceInfo
	{
		/// <summary>
		/// Min and Max are both 0, so the range holds exactly one value. That value matches the
		/// final digit of NullMask.
		/// </summary>
		public int MinSerialNumber => 0;
		public string ViewMinSerialNumber => "16100000";
		public int MaxSerialNumber => 0;
		public string ViewMaxSerialNumber => "16199999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		public EDeviceMode Mode => EDeviceMode.Exit;
		public int MinCountNoAddressDevice => 1;
		public int MaxCountNoAddressDevice => 99;
		public string TypeString => "am04";
		public string SensorType => null;
		public string SvgSourse => "ModuleExitSvg";
		/// <summary>
		/// Eight plain digits: unlike the module's mask, X is not accepted in the last place.
		/// </summary>
		public string Mask => @"[0-9]{8}";
		public string NullMask => "161XXXX0";
		public bool EnabledState => true;
		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.OpenEntry;
		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.Permikted;
		public bool EditExitSignal => true;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.OpenExit;
		public bool EditDeviceActive => true;
		public bool DefaultDeviceActive => false;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;
		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.No;
		/// <summary>
		/// Both no-failure defaults are true here, while the module sets them to false.
		/// </summary>
		public bool DefaultNoFailureIfOff => true;
		public bool VisibleNoFailureIfOn => false;
		public bool DefaultNoFailureIfOn => true;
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
		/// Each read returns a new list holding Open and Close, so editing the returned list
		/// changes nothing here.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Open, EExitMode.Close };
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.AM_04_Exit1 };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => false;
	}
}
