/*
 * Supplies fixed per-model configuration records. Six sealed classes each implement IDeviceInfo
 * using only property values, with no constructors, methods or shared state. A consumer reads an
 * instance to learn a model's serial-number range and masks, its addressing mode, which editor
 * fields are editable or visible and their defaults, which keyboard and access-key bindings apply,
 * and which EDeviceType values map to it. Most members are get-only auto-properties set once per
 * instance by their initializers, so a record never changes after construction. ExitModes and
 * DeviceTypes are expression-bodied and build a new list on every read.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate 
{
	/// <summary>
	/// Record for the model whose DeviceTypes lists fp_01_d and fp_01_d_ex. It is the only one of
	/// the six classes that sets every keyboard and access-key flag to true.
	/// </summary>
	public sealed class FP_01_D : IDeviceInfo
	{
		/// <summary>
		/// The int and View string pairs hold the same bounds. Every value from 10300000 to
		/// 10399999 has eight digits starting with 103, so each matches both Mask and NullMask
		/// below.
		/// </summary>
		public int MinSerialNumber { get; } = 10300000;
		public string ViewMinSerialNumber { get; } = "10300000";
		public int MaxSerialNumber { get; } = 10399999;
		public string ViewMaxSerialNumber { get; } = "10399999";
		/// <summary>
		/// Accepts up to 255 child devices while IsChildrenPanel is false, unlike the four later
		/// classes that set IsChildrenPanel to true.
		/// </summary>
		public bool HasChildrenDevice { get; } = true;
		public int MaxChildrenDevice { get; } = 255;
		/// <summary>
		/// The mode is NoAddress, yet both no-address counts are 0 and IsNeedCheckNoAddressDevice
		/// is false. The count range therefore admits only zero.
		/// </summary>
		public EDeviceMode Mode { get; } = EDeviceMode.NoAddress;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = "16";
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "PanelSvg";
		/// <summary>
		/// Mask is a regular expression for exactly eight decimal digits. NullMask shows the fixed
		/// prefix 103 followed by five placeholder positions, which spans 10300000 to 10399999.
		/// </summary>
		public string Mask { get; } = "[0-9]{8}";
		public string NullMask { get; } = "103XXXXX";
		public bool EnabledState { get; } = true;
		public bool EditEntrySignal { get; } = false;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.AlgInput;
		public bool EditTypeEntry { get; } = false;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NoEntry;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = true;
		public bool VisibleDeviceBreak { get; } = false;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		public bool DragDeviceInRayA { get; } = false;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = false;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = false;
		public bool DropDeviceInGeneralGroup { get; } = false;
		/// <summary>
		/// All six keyboard and access-key flags are true here. IC_MB and IPDA set all six to
		/// false, and IO102, IO102_Ex and IPD enable only the two entry flags.
		/// </summary>
		public bool EntryKeyboardDevice { get; } = true;
		public bool EntryAccessKeyDevice { get; } = true;
		public bool ExitKeyboardDevice { get; } = true;
		public bool ExitAccessKeyDevice { get; } = true;
		public bool PowerKeyboardDevice { get; } = true;
		public bool FailureKeyboardDevice { get; } = true;
		/// <summary>
		/// Each read allocates a new empty list. A caller can modify the result without affecting
		/// later reads, and two reads never return the same instance. The list is empty in all six
		/// classes.
		/// </summary>
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		/// <summary>
		/// Shared with IC_MB. IO102, IO102_Ex and IPD use 255, and IPDA uses 0.
		/// </summary>
		public int MaxAddress { get; } = 63;
		public bool BlockedRay { get; } = true;
		/// <summary>
		/// One record serves two enum values, so looking up either fp_01_d or fp_01_d_ex resolves
		/// to these same settings. A fresh list is built on each read.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.fp_01_d, EDeviceType.fp_01_d_ex};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		/// <summary>
		/// The three temperature properties are 0 in every class in this file, so min, max and
		/// default all coincide.
		/// </summary>
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		public bool EditNoBadNet { get; } = false;
		public byte SubType { get; } = 0;
		public bool IsChildrenPanel { get; } = false;	
	}

	/// <summary>
	/// Record for the ic_mb model. Its mode is SubAddress, its NullMask prefix is 101, and it
	/// disables all six keyboard and access-key flags.
	/// </summary>
	public sealed class IC_MB : IDeviceInfo
	{
		/// <summary>
		/// The range 10100000 to 10199999 is exactly what the prefix 101 plus five free digits in
		/// NullMask covers. It sits just below FP_01_D's 103 range, and the two do not overlap.
		/// </summary>
		public int MinSerialNumber { get; } = 10100000;
		public string ViewMinSerialNumber { get; } = "10100000";
		public int MaxSerialNumber { get; } = 10199999;
		public string ViewMaxSerialNumber { get; } = "10199999";
		public bool HasChildrenDevice { get; } = true;
		public int MaxChildrenDevice { get; } = 0;
		public EDeviceMode Mode { get; } = EDeviceMode.SubAddress;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = "21";
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "ICSvg";
		public string Mask { get; } = "[0-9]{8}";
		public string NullMask { get; } = "101XXXXX";
		public bool EnabledState { get; } = true;
		public bool EditEntrySignal { get; } = false;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.AlgInput;
		public bool EditTypeEntry { get; } = false;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NoEntry;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = true;
		public bool VisibleDeviceBreak { get; } = false;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		public bool DragDeviceInRayA { get; } = false;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = false;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = false;
		public bool DropDeviceInGeneralGroup { get; } = false;
		/// <summary>
		/// All six keyboard and access-key flags are false here, the same as in IPDA.
		/// </summary>
		public bool EntryKeyboardDevice { get; } = false;
		public bool EntryAccessKeyDevice { get; } = false;
		public bool ExitKeyboardDevice { get; } = false;
		public bool ExitAccessKeyDevice { get; } = false;
		public bool PowerKeyboardDevice { get; } = false;
		public bool FailureKeyboardDevice { get; } = false;
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		public int MaxAddress { get; } = 63;
		public bool BlockedRay { get; } = true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.ic_mb};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		public bool EditNoBadNet { get; } = false;
		public byte SubType { get; } = 0;
		public bool IsChildrenPanel { get; } = false;	
	}

	/// <summary>
	/// Record for io102. It matches IO102_Ex in every property except SubType, which is 0 here and
	/// 1 there.
	/// </summary>
	public sealed class IO102 : IDeviceInfo
	{
		/// <summary>
		/// Both bounds start with 112, so the range lies within NullMask 112XXXXX but covers only
		/// 11250000 to 11299999. IO102_Ex declares the identical range.
		/// </summary>
		public int MinSerialNumber { get; } = 11250000;
		public string ViewMinSerialNumber { get; } = "11250000";
		public int MaxSerialNumber { get; } = 11299999;
		public string ViewMaxSerialNumber { get; } = "11299999";
		public bool HasChildrenDevice { get; } = false;
		public int MaxChildrenDevice { get; } = 0;
		public EDeviceMode Mode { get; } = EDeviceMode.Ring;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = "io102";
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "ModuleSvg";
		public string Mask { get; } = "[0-9]{8}";
		public string NullMask { get; } = "112XXXXX";
		public bool EnabledState { get; } = true;
		/// <summary>
		/// Only this class and IO102_Ex make the entry signal and entry type editable. Their
		/// defaults are Digital and NormallyOpen, while the other four fix them at AlgInput and
		/// NoEntry.
		/// </summary>
		public bool EditEntrySignal { get; } = true;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.Digital;
		public bool EditTypeEntry { get; } = true;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NormallyOpen;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = true;
		/// <summary>
		/// Only the two io102 records show the break indicator. Every class hides the short
		/// indicator.
		/// </summary>
		public bool VisibleDeviceBreak { get; } = true;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		public bool DragDeviceInRayA { get; } = false;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = false;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = false;
		/// <summary>
		/// Only the two io102 records set this to true.
		/// </summary>
		public bool DropDeviceInGeneralGroup { get; } = true;
		public bool EntryKeyboardDevice { get; } = true;
		public bool EntryAccessKeyDevice { get; } = true;
		public bool ExitKeyboardDevice { get; } = false;
		public bool ExitAccessKeyDevice { get; } = false;
		public bool PowerKeyboardDevice { get; } = false;
		public bool FailureKeyboardDevice { get; } = false;
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		/// <summary>
		/// Same limit as IO102_Ex and IPD, four times FP_01_D's 63 plus 3.
		/// </summary>
		public int MaxAddress { get; } = 255;
		public bool BlockedRay { get; } = true;
		/// <summary>
		/// Both io102 and io102_ex appear here and in IO102_Ex. Serial range and TypeString are
		/// also identical, so a lookup by any of these cannot tell the two records apart, and only
		/// SubType differs.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.io102, EDeviceType.io102_ex};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		public bool EditNoBadNet { get; } = false;
		public byte SubType { get; } = 0;
		public bool IsChildrenPanel { get; } = true;	
	}

	/// <summary>
	/// Variant record for io102. Apart from SubType, every value repeats IO102, including the
	/// serial range, TypeString and the two-entry DeviceTypes list.
	/// </summary>
	public sealed class IO102_Ex : IDeviceInfo
	{
		public int MinSerialNumber { get; } = 11250000;
		public string ViewMinSerialNumber { get; } = "11250000";
		public int MaxSerialNumber { get; } = 11299999;
		public string ViewMaxSerialNumber { get; } = "11299999";
		public bool HasChildrenDevice { get; } = false;
		public int MaxChildrenDevice { get; } = 0;
		public EDeviceMode Mode { get; } = EDeviceMode.Ring;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = "io102";
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "ModuleSvg";
		public string Mask { get; } = "[0-9]{8}";
		public string NullMask { get; } = "112XXXXX";
		public bool EnabledState { get; } = true;
		public bool EditEntrySignal { get; } = true;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.Digital;
		public bool EditTypeEntry { get; } = true;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NormallyOpen;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = true;
		public bool VisibleDeviceBreak { get; } = true;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		public bool DragDeviceInRayA { get; } = false;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = false;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = false;
		public bool DropDeviceInGeneralGroup { get; } = true;
		public bool EntryKeyboardDevice { get; } = true;
		public bool EntryAccessKeyDevice { get; } = true;
		public bool ExitKeyboardDevice { get; } = false;
		public bool ExitAccessKeyDevice { get; } = false;
		public bool PowerKeyboardDevice { get; } = false;
		public bool FailureKeyboardDevice { get; } = false;
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		public int MaxAddress { get; } = 255;
		public bool BlockedRay { get; } = true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.io102, EDeviceType.io102_ex};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		public bool EditNoBadNet { get; } = false;
		/// <summary>
		/// The only value that differs from IO102, where it is 0. In the six classes shown, it is 1
		/// only here.
		/// </summary>
		public byte SubType { get; } = 1;
		public bool IsChildrenPanel { get; } = true;	
	}

	public sealed class IPD : IDeviceInfo
	{
		/// <summary>
		/// The int bounds drop the leading zeros that the View strings keep. For example, 100000 is
		/// shown as "00100000", which keeps eight digits so that Mask and the NullMask prefix 00
		/// still match.
		/// </summary>
		public int MinSerialNumber { get; } = 100000;
		public string ViewMinSerialNumber { get; } = "00100000";
		public int MaxSerialNumber { get; } = 999999;
		public string ViewMaxSerialNumber { get; } = "00999999";
		public bool HasChildrenDevice { get; } = false;
		public int MaxChildrenDevice { get; } = 0;
		/// <summary>
		/// Mode is Wience for this model, with no child devices, and both no-address counts are 0.
		/// </summary>
		public EDeviceMode Mode { get; } = EDeviceMode.Wience;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = "dym";
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "SmokeDetectorSvg";
		public string Mask { get; } = "[0-9]{8}";
		public string NullMask { get; } = "00XXXXXX";
		public bool EnabledState { get; } = true;
		public bool EditEntrySignal { get; } = false;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.AlgInput;
		public bool EditTypeEntry { get; } = false;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NoEntry;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = true;
		public bool VisibleDeviceBreak { get; } = false;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		/// <summary>
		/// Only IPD allows dragging into rays A, B and C. No class requires the per-ray check.
		/// </summary>
		public bool DragDeviceInRayA { get; } = true;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = true;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = true;
		public bool DropDeviceInGeneralGroup { get; } = false;
		public bool EntryKeyboardDevice { get; } = true;
		public bool EntryAccessKeyDevice { get; } = true;
		public bool ExitKeyboardDevice { get; } = false;
		public bool ExitAccessKeyDevice { get; } = false;
		public bool PowerKeyboardDevice { get; } = false;
		public bool FailureKeyboardDevice { get; } = false;
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		public int MaxAddress { get; } = 255;
		public bool BlockedRay { get; } = true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.ipd};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		/// <summary>
		/// In the six classes shown, only IPD makes this editable.
		/// </summary>
		public bool EditNoBadNet { get; } = true;
		public byte SubType { get; } = 0;
		public bool IsChildrenPanel { get; } = true;	
	}

	/// <summary>
	/// Record for ipda. It differs most from the others: disabled, inactive by default, with a
	/// single-value serial range and a null TypeString, yet it accepts up to 255 children in
	/// DallasNetwork mode.
	/// </summary>
	public sealed class IPDA : IDeviceInfo
	{
		/// <summary>
		/// Min and max are both 0, so the only serial number inside the range is 0. The View
		/// strings repeat that as "0" without eight-digit padding.
		/// </summary>
		public int MinSerialNumber { get; } = 0;
		public string ViewMinSerialNumber { get; } = "0";
		public int MaxSerialNumber { get; } = 0;
		public string ViewMaxSerialNumber { get; } = "0";
		public bool HasChildrenDevice { get; } = true;
		public int MaxChildrenDevice { get; } = 255;
		public EDeviceMode Mode { get; } = EDeviceMode.DallasNetwork;
		public int MinCountNoAddressDevice { get; } = 0;
		public int MaxCountNoAddressDevice { get; } = 0;
		public string TypeString { get; } = null;
		public string SensorType { get; } = null;
		public string SvgSourse { get; } = "ModuleSvg";
		public string Mask { get; } = "";
		public string NullMask { get; } = "None";
		/// <summary>
		/// Only this class sets EnabledState and DefaultDeviceActive to false. The other five set
		/// both to true.
		/// </summary>
		public bool EnabledState { get; } = false;
		public bool EditEntrySignal { get; } = false;
		public EEntryTypeSignal DefaultEntryTypeSignal { get; } = EEntryTypeSignal.AlgInput;
		public bool EditTypeEntry { get; } = false;
		public ETypeEntry DefaultTypeEntry { get; } = ETypeEntry.NoEntry;
		public bool EditExitSignal { get; } = false;
		public EExitTypeSignal DefaultExitTypeSignal { get; } = EExitTypeSignal.NotUse;
		public bool EditDeviceActive { get; } = false;
		public bool DefaultDeviceActive { get; } = false;
		public bool VisibleDeviceBreak { get; } = false;
		public bool VisibleDeviceShort { get; } = false;
		public bool EditDeviceAlarm { get; } = false;
		public EAlarm DefaultAlarm { get; } = EAlarm.Raw;
		public bool DefaultNoFailureIfOff { get; } = false;
		public bool VisibleNoFailureIfOn { get; } = false;
		public bool DefaultNoFailureIfOn { get; } = false;
		public bool DefaultEnableAlarmAfterBad { get; } = false;
		public bool IsNeedCheckDeviceInRayA { get; } = false;
		public bool DragDeviceInRayA { get; } = false;
		public bool IsNeedCheckDeviceInRayB { get; } = false;
		public bool DragDeviceInRayB { get; } = false;
		public bool IsNeedCheckDeviceInRayC { get; } = false;
		public bool DragDeviceInRayC { get; } = false;
		public bool DropDeviceInGeneralGroup { get; } = false;
		public bool EntryKeyboardDevice { get; } = false;
		public bool EntryAccessKeyDevice { get; } = false;
		public bool ExitKeyboardDevice { get; } = false;
		public bool ExitAccessKeyDevice { get; } = false;
		public bool PowerKeyboardDevice { get; } = false;
		public bool FailureKeyboardDevice { get; } = false;
		public List<EExitMode> ExitModes => new List<EExitMode>{};
		/// <summary>
		/// With MaxAddress at 0, this is the smallest address limit in the file, compared with 63
		/// or 255 elsewhere.
		/// </summary>
		public int MaxAddress { get; } = 0;
		public bool BlockedRay { get; } = true;
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.ipda};
		public bool IsNeedCheckNoAddressDevice { get; } = false;
		public int MinTempFire { get; } = 0;
		public int MaxTempFire { get; } = 0;
		public int TempFireDefault { get; } = 0;
		public bool EditNoBadNet { get; } = false;
		public byte SubType { get; } = 0;
		/// <summary>
		/// True here as in IO102, IO102_Ex and IPD. FP_01_D and IC_MB are the only two records with
		/// false.
		/// </summary>
		public bool IsChildrenPanel { get; } = true;	
	}

}
