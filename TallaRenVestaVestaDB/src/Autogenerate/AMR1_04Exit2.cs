/*
 * Describes the second exit output as constant IDeviceInfo settings, with no state. Its serial
 * bounds collapse to the single index 1, while the view strings keep the module's full range. The
 * exit has no children and only Exit mode. It permits between 1 and 99 no-address devices and
 * addresses up to 255. Only its index, the NullMask final digit and the device type set it apart
 * from the other exit descriptions.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class AMR1_04Exit2 : IDeviceInfo
	{
		/// <summary>
		/// Min equals Max at 1, so only that one value fits. It is the same digit that ends
		/// NullMask.
		/// </summary>
		public int MinSerialNumber => 1;
		public string ViewMinSerialNumber => "16100000";
		public int MaxSerialNumber => 1;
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
		/// The mask requires all eight characters to be digits, whereas the module's mask also
		/// accepts X at the end.
		/// </summary>
		public string Mask => @"[0-9]{8}";
		public string NullMask => "161XXXX1";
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
		/// The exit defaults both no-failure flags to true, the opposite of the module.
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
		/// A fresh list holding Open and Close is built on every read, so changes made to it by a
		/// caller are not kept.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Open, EExitMode.Close };
		public int MaxAddress => 255;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.AM_04_Exit2 };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => false;
	}
}
