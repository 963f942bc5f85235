/*
 * Describes the DC-64 model through IDeviceInfo, and all getters return constants. Unlike the
 * siren and output classes, it reports IsChildrenPanel as false and offers no exit modes. It also
 * leaves the exit signal, the exit keyboard and access-key flags, and the NoFailureIfOn setting
 * switched off or hidden.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Migrations;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Table VestaPanelSettings
    /// DC-64
    /// </summary>
	public sealed class D64 : IDeviceInfo
	{
		/// <summary>
		/// From 10200000 to 10299999 is 100,000 serial numbers counting both ends. All begin with
		/// 102, as NullMask shows, and are eight digits long, as Mask requires.
		/// </summary>
		public int MinSerialNumber => 10200000;
		public string ViewMinSerialNumber => "10200000";
		public int MaxSerialNumber => 10299999;
		public string ViewMaxSerialNumber => "10299999";
		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;
		/// <summary>
		/// Keyboard mode, like the other keyboard models: the device is added with its keyboard (its
		/// LEDs and keys), which the repository stores with it.
		/// </summary>
		public EDeviceMode Mode => EDeviceMode.KeyBoard;
		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;
		public string? TypeString => "DC64";
		public string? SensorType => null;
		public string? SvgSourse => "KeyboardSvg";
		public string Mask => "[0-9]{8}";
		public string? NullMask => "102XXXXX";
		public bool EnabledState => true;
		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NC_RaySensor_EOL;
		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.ConditionallyThreeState;
		/// <summary>
		/// False here, while the output and siren classes let the exit signal be edited.
		/// </summary>
		public bool EditExitSignal => false;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.OC_Max;
		public bool EditDeviceActive => false;
		public bool DefaultDeviceActive => true;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;
		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.Fire;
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
		/// <summary>
		/// False, unlike the other four classes, which return true.
		/// </summary>
		public bool DropDeviceInGeneralGroup => false;
		public bool EntryKeyboardDevice => false;
		public bool EntryAccessKeyDevice => false;
		public bool ExitKeyboardDevice => false;
		public bool ExitAccessKeyDevice => false;
		public bool PowerKeyboardDevice => false;
		public bool FailureKeyboardDevice => false;
        /// <summary>
        /// An empty list, built anew on each read. A caller iterating it does nothing, and a caller
        /// indexing its first item gets an exception.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { };
		/// <summary>
		/// 63 is the highest value six bits can hold, against 255, the byte maximum, in the other
		/// classes.
		/// </summary>
		public int MaxAddress => 63;
		public bool BlockedRay => true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.KeypadDC64 };
		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		public byte SubType => 0;
		public bool IsChildrenPanel => false;
    }
}
