/*
 * Describes one device type as a fixed set of read-only IDeviceInfo settings: its serial range,
 * allowed modes, child limit, edit and visibility flags, and defaults. Every property returns a
 * constant, so the class holds no state and can be read in any order. It accepts children, and it
 * carries none of the per-exit index values that the Exit1 to Exit4 descriptions hold.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class AMR1_04 : IDeviceInfo
	{
		/// <summary>
		/// The integer bounds and their display strings must stay in step. 16100000 to 16199999
		/// covers 100000 serials, each starting with 161, as NullMask shows.
		/// </summary>
		public int MinSerialNumber => 16100000;
		public string ViewMinSerialNumber => "16100000";
		public int MaxSerialNumber => 16199999;
		public string ViewMaxSerialNumber => "16199999";
		public bool HasChildrenDevice => true;
		/// <summary>
		/// This limit of 4 children applies because HasChildrenDevice is true.
		/// </summary>
		public int MaxChildrenDevice => 4;
		/// <summary>
		/// A flag combination that allows entry, exit and control together, while each exit
		/// description allows Exit alone.
		/// </summary>
		public EDeviceMode Mode => EDeviceMode.Entry | EDeviceMode.Exit | EDeviceMode.Control;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string TypeString => null;
		public string SensorType => null;
		public string SvgSourse => "ModuleSvg";
		/// <summary>
		/// The pattern has eight characters: seven digits, then a last one that is either a digit
		/// or X.
		/// </summary>
		public string Mask => @"[0-9]{7}[0-9X]";
		public string NullMask => "161XXXXX";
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
		/// Each read builds a new empty list, so anything a caller adds to it is not stored here.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>();
		/// <summary>
		/// This is 0 here, while each exit description sets it to 255.
		/// </summary>
		public int MaxAddress => 0;
		public bool BlockedRay => true;
		/// <summary>
		/// This holds only the module's own type; each exit class lists a separate type of its own.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.Amr104Module };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => false;
	}
}
