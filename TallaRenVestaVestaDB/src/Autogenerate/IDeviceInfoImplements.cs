/****************************
 * ЭТОТ ФАЙЛ СГЕНЕРИРОВАН AUTOGENERATESCRIPTg.t4s
 * ИЗМЕНЕНИЯ БУДУТ УДАЛЕНЫ В СЛЕДУЮЩЕЙ СБОРКЕ
 ****************************/
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;
using TallaRen.Vesta.Common;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
#region DisplayScript5
/// <summary>
/// Describes five display device variants as fixed IDeviceInfo records. Every member is a getter
/// that returns a constant, so the classes hold no state and need no call order. DisplayScript5
/// through DisplayScript9 agree in every value except four: MinSerialNumber and MaxSerialNumber,
/// the last character of NullMask, and the single entry of DeviceTypes. Code holding an IDeviceInfo
/// reads these properties to get limits, defaults and which settings may be edited. The differing
/// members are the only way to tell one variant from another. ExitModes and DeviceTypes build a new
/// list on every read.
/// </summary>
public sealed class DisplayScript5 : IDeviceInfo
{
		/// <summary>
		/// MinSerialNumber equals MaxSerialNumber, so the numeric range holds the single value 4.
		/// The same digit ends NullMask "155XXXX4". Each later class steps both by one, from 5 in
		/// DisplayScript6 up to 8 in DisplayScript9.
		/// </summary>
		public int MinSerialNumber { get { return 4; } }
		/// <summary>
		/// The view bounds are literal strings and are not computed from the int bounds. "15500000"
		/// and "15599999" share the 155 prefix and vary only in the last five digits, and all five
		/// classes return this same pair.
		/// </summary>
		public string ViewMinSerialNumber { get { return "15500000"; } }
		public int MaxSerialNumber { get { return 4; } }
		public string ViewMaxSerialNumber { get { return "15599999"; } }
		/// <summary>
		/// HasChildrenDevice false agrees with MaxChildrenDevice 0 here and with IsChildrenPanel
		/// false at the end of the class. A change to one of these leaves the other two as they
		/// are.
		/// </summary>
		public bool HasChildrenDevice { get { return false; } }
		public int MaxChildrenDevice { get { return 0; } }
		public EDeviceMode Mode { get { return EDeviceMode.Device; } }
		/// <summary>
		/// Both bounds on the count of no-address devices are 0, so the only count this range
		/// admits is zero. IsNeedCheckNoAddressDevice further down is also false.
		/// </summary>
		public int MinCountNoAddressDevice { get { return 0; } }
		public int MaxCountNoAddressDevice { get { return 0; } }
		/// <summary>
		/// TypeString and SvgSourse return the same values in all five classes, so neither can tell
		/// the variants apart.
		/// </summary>
		public string TypeString { get { return "aso"; } }
		/// <summary>
		/// SensorType is null rather than an empty string, so any reader of this property gets
		/// null.
		/// </summary>
		public string SensorType { get { return null; } }
		public string SvgSourse { get { return "TabloSvg"; } }
		/// <summary>
		/// The pattern asks for eight decimal digits. Both view bounds, for example "15599999", are
		/// eight digits long and satisfy it.
		/// </summary>
		public string Mask { get { return "[0-9]{8}"; } }
		/// <summary>
		/// NullMask is the 155 prefix, four X placeholders and a final digit equal to
		/// MinSerialNumber, here 4.
		/// </summary>
		public string NullMask { get { return "155XXXX4"; } }
		public bool EnabledState { get { return true; } }

		#region Сигнал прибытия
		/// <summary>
		/// Each settings group pairs an Edit flag with a Default value. For the entry signal,
		/// editing is off and the default is Buzzer.
		/// </summary>
		public bool EditEntrySignal { get { return false; } }
		public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.Buzzer; } }
		#endregion

		#region Тип входа
		/// <summary>
		/// Entry type is not editable either, and its default is SignaledPosition.
		/// </summary>
		public bool EditTypeEntry { get { return false; } }
		public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.SignaledPosition; } }
		#endregion

		#region Сигнал ухода
		/// <summary>
		/// The exit signal is the one editable signal setting: EditExitSignal is true and the
		/// starting value is Blinking. The entry signal and entry type above are both fixed.
		/// </summary>
		public bool EditExitSignal { get { return true; } }
		public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.Blinking; } }
		#endregion

		#region Объект под охраной
		/// <summary>
		/// Activity can be edited but starts false. Both break and short visibility flags are
		/// false.
		/// </summary>
		public bool EditDeviceActive { get { return true; } }
		public bool DefaultDeviceActive { get { return false; } }
		public bool VisibleDeviceBreak { get { return false; } }
		public bool VisibleDeviceShort { get { return false; } }
		#endregion

		#region Тревога
		/// <summary>
		/// Alarm editing is off, with Silent as the default.
		/// </summary>
		public bool EditDeviceAlarm { get { return false; } }
		public EAlarm DefaultAlarm { get { return EAlarm.Silent; } }
		#endregion

		#region Игнорировать неисправности если ВЫКЛ
		/// <summary>
		/// This group gives only a default for ignoring failures when off. There is no Visible flag
		/// here, unlike the ON group that follows.
		/// </summary>
		public bool DefaultNoFailureIfOff { get { return false; } }
		#endregion

		#region Игнорировать неисправности если ВКЛ
		/// <summary>
		/// The ON option is visible and defaults to false.
		/// </summary>
		public bool VisibleNoFailureIfOn { get { return true; } }
		public bool DefaultNoFailureIfOn { get { return false; } }
		#endregion

		public bool DefaultEnableAlarmAfterBad { get { return false; } }
		/// <summary>
		/// Rays A, B and C each get a check flag and a drag flag, and all six are false.
		/// DropDeviceInGeneralGroup below is the one true flag in this run.
		/// </summary>
		public bool IsNeedCheckDeviceInRayA { get { return false; } }
		public bool DragDeviceInRayA { get { return false; } }
		public bool IsNeedCheckDeviceInRayB { get { return false; } }
		public bool DragDeviceInRayB { get { return false; } }
		public bool IsNeedCheckDeviceInRayC { get { return false; } }
		public bool DragDeviceInRayC { get { return false; } }
		public bool DropDeviceInGeneralGroup { get { return true; } }
		/// <summary>
		/// The keyboard and access key flags split by direction: both entry flags are false and
		/// both exit flags are true. The power and failure keyboard flags are false.
		/// </summary>
		public bool EntryKeyboardDevice { get { return false; } }
		public bool EntryAccessKeyDevice { get { return false; } }
		public bool ExitKeyboardDevice { get { return true; } }
		public bool ExitAccessKeyDevice { get { return true; } }
		public bool PowerKeyboardDevice { get { return false; } }
		public bool FailureKeyboardDevice { get { return false; } }
		/// <summary>
		/// Returns a new two-item list, Default then ConfirmationAlarm, on every read. A caller
		/// that changes the list changes only its own instance, and each access allocates.
		/// </summary>
		public List<EExitMode> ExitModes { get { return new List<EExitMode> { EExitMode.Default, EExitMode.ConfirmationAlarm, }; } }

		#region Адрес
		/// <summary>
		/// MaxAddress is 255 and BlockedRay is true, identical in all five classes.
		/// </summary>
		public int MaxAddress { get { return 255; } }
		public bool BlockedRay { get { return true; } }
		#endregion

		/// <summary>
		/// This single-element list names the device type of this variant, DT155XXXXUS_BLACK. Like
		/// ExitModes, it is rebuilt on each read, so two reads give separate lists with the same
		/// content.
		/// </summary>
		public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType> { EDeviceType.DT155XXXXUS_BLACK, }; } }
		public bool IsNeedCheckNoAddressDevice { get { return false; } }
		/// <summary>
		/// Fire temperature minimum, maximum and default are all 0, so the range collapses to that
		/// one value.
		/// </summary>
		public int MinTempFire { get { return 0; } }
		public int MaxTempFire { get { return 0; } }
		public int TempFireDefault { get { return 0; } }
		public bool EditNoBadNet { get { return false; } }
		/// <summary>
		/// SubType is the byte 0 and EditNoBadNet is false, the same in every class here.
		/// </summary>
		public byte SubType { get { return 0; } }
		public bool IsChildrenPanel { get { return false; } }
}
#endregion DisplayScript5

#region DisplayScript6
/// <summary>
/// Second variant: serial number bounds 5, NullMask ending in 5 and device type DT155XXXXUS_WHITE.
/// Every other member returns the same value as in DisplayScript5.
/// </summary>
public sealed class DisplayScript6 : IDeviceInfo
{
		/// <summary>
		/// Both bounds are 5, one step above DisplayScript5, so again the range is a single value.
		/// </summary>
		public int MinSerialNumber { get { return 5; } }
		public string ViewMinSerialNumber { get { return "15500000"; } }
		public int MaxSerialNumber { get { return 5; } }
		public string ViewMaxSerialNumber { get { return "15599999"; } }
		public bool HasChildrenDevice { get { return false; } }
		public int MaxChildrenDevice { get { return 0; } }
		public EDeviceMode Mode { get { return EDeviceMode.Device; } }
		public int MinCountNoAddressDevice { get { return 0; } }
		public int MaxCountNoAddressDevice { get { return 0; } }
		public string TypeString { get { return "aso"; } }
		public string SensorType { get { return null; } }
		public string SvgSourse { get { return "TabloSvg"; } }
		public string Mask { get { return "[0-9]{8}"; } }
		/// <summary>
		/// The final digit 5 tracks MinSerialNumber, and the rest of the mask is unchanged.
		/// </summary>
		public string NullMask { get { return "155XXXX5"; } }
		public bool EnabledState { get { return true; } }

		#region Сигнал прибытия
		public bool EditEntrySignal { get { return false; } }
		public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.Buzzer; } }
		#endregion

		#region Тип входа
		public bool EditTypeEntry { get { return false; } }
		public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.SignaledPosition; } }
		#endregion

		#region Сигнал ухода
		public bool EditExitSignal { get { return true; } }
		public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.Blinking; } }
		#endregion

		#region Объект под охраной
		public bool EditDeviceActive { get { return true; } }
		public bool DefaultDeviceActive { get { return false; } }
		public bool VisibleDeviceBreak { get { return false; } }
		public bool VisibleDeviceShort { get { return false; } }
		#endregion

		#region Тревога
		public bool EditDeviceAlarm { get { return false; } }
		public EAlarm DefaultAlarm { get { return EAlarm.Silent; } }
		#endregion

		#region Игнорировать неисправности если ВЫКЛ
		public bool DefaultNoFailureIfOff { get { return false; } }
		#endregion

		#region Игнорировать неисправности если ВКЛ
		public bool VisibleNoFailureIfOn { get { return true; } }
		public bool DefaultNoFailureIfOn { get { return false; } }
		#endregion

		public bool DefaultEnableAlarmAfterBad { get { return false; } }
		public bool IsNeedCheckDeviceInRayA { get { return false; } }
		public bool DragDeviceInRayA { get { return false; } }
		public bool IsNeedCheckDeviceInRayB { get { return false; } }
		public bool DragDeviceInRayB { get { return false; } }
		public bool IsNeedCheckDeviceInRayC { get { return false; } }
		public bool DragDeviceInRayC { get { return false; } }
		public bool DropDeviceInGeneralGroup { get { return true; } }
		public bool EntryKeyboardDevice { get { return false; } }
		public bool EntryAccessKeyDevice { get { return false; } }
		public bool ExitKeyboardDevice { get { return true; } }
		public bool ExitAccessKeyDevice { get { return true; } }
		public bool PowerKeyboardDevice { get { return false; } }
		public bool FailureKeyboardDevice { get { return false; } }
		public List<EExitMode> ExitModes { get { return new List<EExitMode> { EExitMode.Default, EExitMode.ConfirmationAlarm, }; } }

		#region Адрес
		public int MaxAddress { get { return 255; } }
		public bool BlockedRay { get { return true; } }
		#endregion

		/// <summary>
		/// WHITE replaces the BLACK of DisplayScript5. This and the serial-number members are the
		/// only differences between the two classes.
		/// </summary>
		public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType> { EDeviceType.DT155XXXXUS_WHITE, }; } }
		public bool IsNeedCheckNoAddressDevice { get { return false; } }
		public int MinTempFire { get { return 0; } }
		public int MaxTempFire { get { return 0; } }
		public int TempFireDefault { get { return 0; } }
		public bool EditNoBadNet { get { return false; } }
		public byte SubType { get { return 0; } }
		public bool IsChildrenPanel { get { return false; } }
}
#endregion DisplayScript6

#region DisplayScript7
/// <summary>
/// Third variant: serial number bounds 6, NullMask ending in 6 and device type
/// DT155XXXXLED1_WHITE_9x5. All other values repeat DisplayScript5.
/// </summary>
public sealed class DisplayScript7 : IDeviceInfo
{
		/// <summary>
		/// Both bounds are 6, continuing the one-per-class step.
		/// </summary>
		public int MinSerialNumber { get { return 6; } }
		public string ViewMinSerialNumber { get { return "15500000"; } }
		public int MaxSerialNumber { get { return 6; } }
		public string ViewMaxSerialNumber { get { return "15599999"; } }
		public bool HasChildrenDevice { get { return false; } }
		public int MaxChildrenDevice { get { return 0; } }
		public EDeviceMode Mode { get { return EDeviceMode.Device; } }
		public int MinCountNoAddressDevice { get { return 0; } }
		public int MaxCountNoAddressDevice { get { return 0; } }
		public string TypeString { get { return "aso"; } }
		public string SensorType { get { return null; } }
		public string SvgSourse { get { return "TabloSvg"; } }
		public string Mask { get { return "[0-9]{8}"; } }
		/// <summary>
		/// The trailing 6 matches MinSerialNumber.
		/// </summary>
		public string NullMask { get { return "155XXXX6"; } }
		public bool EnabledState { get { return true; } }

		#region Сигнал прибытия
		public bool EditEntrySignal { get { return false; } }
		public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.Buzzer; } }
		#endregion

		#region Тип входа
		public bool EditTypeEntry { get { return false; } }
		public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.SignaledPosition; } }
		#endregion

		#region Сигнал ухода
		public bool EditExitSignal { get { return true; } }
		public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.Blinking; } }
		#endregion

		#region Объект под охраной
		public bool EditDeviceActive { get { return true; } }
		public bool DefaultDeviceActive { get { return false; } }
		public bool VisibleDeviceBreak { get { return false; } }
		public bool VisibleDeviceShort { get { return false; } }
		#endregion

		#region Тревога
		public bool EditDeviceAlarm { get { return false; } }
		public EAlarm DefaultAlarm { get { return EAlarm.Silent; } }
		#endregion

		#region Игнорировать неисправности если ВЫКЛ
		public bool DefaultNoFailureIfOff { get { return false; } }
		#endregion

		#region Игнорировать неисправности если ВКЛ
		public bool VisibleNoFailureIfOn { get { return true; } }
		public bool DefaultNoFailureIfOn { get { return false; } }
		#endregion

		public bool DefaultEnableAlarmAfterBad { get { return false; } }
		public bool IsNeedCheckDeviceInRayA { get { return false; } }
		public bool DragDeviceInRayA { get { return false; } }
		public bool IsNeedCheckDeviceInRayB { get { return false; } }
		public bool DragDeviceInRayB { get { return false; } }
		public bool IsNeedCheckDeviceInRayC { get { return false; } }
		public bool DragDeviceInRayC { get { return false; } }
		public bool DropDeviceInGeneralGroup { get { return true; } }
		public bool EntryKeyboardDevice { get { return false; } }
		public bool EntryAccessKeyDevice { get { return false; } }
		public bool ExitKeyboardDevice { get { return true; } }
		public bool ExitAccessKeyDevice { get { return true; } }
		public bool PowerKeyboardDevice { get { return false; } }
		public bool FailureKeyboardDevice { get { return false; } }
		public List<EExitMode> ExitModes { get { return new List<EExitMode> { EExitMode.Default, EExitMode.ConfirmationAlarm, }; } }

		#region Адрес
		public int MaxAddress { get { return 255; } }
		public bool BlockedRay { get { return true; } }
		#endregion

		/// <summary>
		/// The single entry differs from DisplayScript8 only in the 9x5 suffix where DisplayScript8
		/// has 12x3.
		/// </summary>
		public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType> { EDeviceType.DT155XXXXLED1_WHITE_9x5, }; } }
		public bool IsNeedCheckNoAddressDevice { get { return false; } }
		public int MinTempFire { get { return 0; } }
		public int MaxTempFire { get { return 0; } }
		public int TempFireDefault { get { return 0; } }
		public bool EditNoBadNet { get { return false; } }
		public byte SubType { get { return 0; } }
		public bool IsChildrenPanel { get { return false; } }
}
#endregion DisplayScript7

#region DisplayScript8
/// <summary>
/// Fourth variant: serial number bounds 7, NullMask ending in 7 and device type
/// DT155XXXXLED1_WHITE_12x3, with every other member as in DisplayScript5.
/// </summary>
public sealed class DisplayScript8 : IDeviceInfo
{
		/// <summary>
		/// Both bounds are 7, so the range again holds one value.
		/// </summary>
		public int MinSerialNumber { get { return 7; } }
		public string ViewMinSerialNumber { get { return "15500000"; } }
		public int MaxSerialNumber { get { return 7; } }
		public string ViewMaxSerialNumber { get { return "15599999"; } }
		public bool HasChildrenDevice { get { return false; } }
		public int MaxChildrenDevice { get { return 0; } }
		public EDeviceMode Mode { get { return EDeviceMode.Device; } }
		public int MinCountNoAddressDevice { get { return 0; } }
		public int MaxCountNoAddressDevice { get { return 0; } }
		public string TypeString { get { return "aso"; } }
		public string SensorType { get { return null; } }
		public string SvgSourse { get { return "TabloSvg"; } }
		public string Mask { get { return "[0-9]{8}"; } }
		/// <summary>
		/// The trailing 7 matches MinSerialNumber.
		/// </summary>
		public string NullMask { get { return "155XXXX7"; } }
		public bool EnabledState { get { return true; } }

		#region Сигнал прибытия
		public bool EditEntrySignal { get { return false; } }
		public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.Buzzer; } }
		#endregion

		#region Тип входа
		public bool EditTypeEntry { get { return false; } }
		public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.SignaledPosition; } }
		#endregion

		#region Сигнал ухода
		public bool EditExitSignal { get { return true; } }
		public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.Blinking; } }
		#endregion

		#region Объект под охраной
		public bool EditDeviceActive { get { return true; } }
		public bool DefaultDeviceActive { get { return false; } }
		public bool VisibleDeviceBreak { get { return false; } }
		public bool VisibleDeviceShort { get { return false; } }
		#endregion

		#region Тревога
		public bool EditDeviceAlarm { get { return false; } }
		public EAlarm DefaultAlarm { get { return EAlarm.Silent; } }
		#endregion

		#region Игнорировать неисправности если ВЫКЛ
		public bool DefaultNoFailureIfOff { get { return false; } }
		#endregion

		#region Игнорировать неисправности если ВКЛ
		public bool VisibleNoFailureIfOn { get { return true; } }
		public bool DefaultNoFailureIfOn { get { return false; } }
		#endregion

		public bool DefaultEnableAlarmAfterBad { get { return false; } }
		public bool IsNeedCheckDeviceInRayA { get { return false; } }
		public bool DragDeviceInRayA { get { return false; } }
		public bool IsNeedCheckDeviceInRayB { get { return false; } }
		public bool DragDeviceInRayB { get { return false; } }
		public bool IsNeedCheckDeviceInRayC { get { return false; } }
		public bool DragDeviceInRayC { get { return false; } }
		public bool DropDeviceInGeneralGroup { get { return true; } }
		public bool EntryKeyboardDevice { get { return false; } }
		public bool EntryAccessKeyDevice { get { return false; } }
		public bool ExitKeyboardDevice { get { return true; } }
		public bool ExitAccessKeyDevice { get { return true; } }
		public bool PowerKeyboardDevice { get { return false; } }
		public bool FailureKeyboardDevice { get { return false; } }
		public List<EExitMode> ExitModes { get { return new List<EExitMode> { EExitMode.Default, EExitMode.ConfirmationAlarm, }; } }

		#region Адрес
		public int MaxAddress { get { return 255; } }
		public bool BlockedRay { get { return true; } }
		#endregion

		/// <summary>
		/// The single entry carries the 12x3 suffix and is rebuilt on every read.
		/// </summary>
		public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType> { EDeviceType.DT155XXXXLED1_WHITE_12x3, }; } }
		public bool IsNeedCheckNoAddressDevice { get { return false; } }
		public int MinTempFire { get { return 0; } }
		public int MaxTempFire { get { return 0; } }
		public int TempFireDefault { get { return 0; } }
		public bool EditNoBadNet { get { return false; } }
		public byte SubType { get { return 0; } }
		public bool IsChildrenPanel { get { return false; } }
}
#endregion DisplayScript8

#region DisplayScript9
/// <summary>
/// Fifth and last variant: serial number bounds 8, NullMask ending in 8 and device type
/// DT155XXXXLED2_2x4. The remaining values are those of DisplayScript5.
/// </summary>
public sealed class DisplayScript9 : IDeviceInfo
{
		/// <summary>
		/// Both bounds are 8, the highest in this set of classes.
		/// </summary>
		public int MinSerialNumber { get { return 8; } }
		public string ViewMinSerialNumber { get { return "15500000"; } }
		public int MaxSerialNumber { get { return 8; } }
		public string ViewMaxSerialNumber { get { return "15599999"; } }
		public bool HasChildrenDevice { get { return false; } }
		public int MaxChildrenDevice { get { return 0; } }
		public EDeviceMode Mode { get { return EDeviceMode.Device; } }
		public int MinCountNoAddressDevice { get { return 0; } }
		public int MaxCountNoAddressDevice { get { return 0; } }
		public string TypeString { get { return "aso"; } }
		public string SensorType { get { return null; } }
		public string SvgSourse { get { return "TabloSvg"; } }
		public string Mask { get { return "[0-9]{8}"; } }
		/// <summary>
		/// The trailing 8 matches MinSerialNumber.
		/// </summary>
		public string NullMask { get { return "155XXXX8"; } }
		public bool EnabledState { get { return true; } }

		#region Сигнал прибытия
		public bool EditEntrySignal { get { return false; } }
		public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.Buzzer; } }
		#endregion

		#region Тип входа
		public bool EditTypeEntry { get { return false; } }
		public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.SignaledPosition; } }
		#endregion

		#region Сигнал ухода
		public bool EditExitSignal { get { return true; } }
		public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.Blinking; } }
		#endregion

		#region Объект под охраной
		public bool EditDeviceActive { get { return true; } }
		public bool DefaultDeviceActive { get { return false; } }
		public bool VisibleDeviceBreak { get { return false; } }
		public bool VisibleDeviceShort { get { return false; } }
		#endregion

		#region Тревога
		public bool EditDeviceAlarm { get { return false; } }
		public EAlarm DefaultAlarm { get { return EAlarm.Silent; } }
		#endregion

		#region Игнорировать неисправности если ВЫКЛ
		public bool DefaultNoFailureIfOff { get { return false; } }
		#endregion

		#region Игнорировать неисправности если ВКЛ
		public bool VisibleNoFailureIfOn { get { return true; } }
		public bool DefaultNoFailureIfOn { get { return false; } }
		#endregion

		public bool DefaultEnableAlarmAfterBad { get { return false; } }
		public bool IsNeedCheckDeviceInRayA { get { return false; } }
		public bool DragDeviceInRayA { get { return false; } }
		public bool IsNeedCheckDeviceInRayB { get { return false; } }
		public bool DragDeviceInRayB { get { return false; } }
		public bool IsNeedCheckDeviceInRayC { get { return false; } }
		public bool DragDeviceInRayC { get { return false; } }
		public bool DropDeviceInGeneralGroup { get { return true; } }
		public bool EntryKeyboardDevice { get { return false; } }
		public bool EntryAccessKeyDevice { get { return false; } }
		public bool ExitKeyboardDevice { get { return true; } }
		public bool ExitAccessKeyDevice { get { return true; } }
		public bool PowerKeyboardDevice { get { return false; } }
		public bool FailureKeyboardDevice { get { return false; } }
		/// <summary>
		/// Same two exit modes as every other class here, and again a fresh list on each access.
		/// </summary>
		public List<EExitMode> ExitModes { get { return new List<EExitMode> { EExitMode.Default, EExitMode.ConfirmationAlarm, }; } }

		#region Адрес
		public int MaxAddress { get { return 255; } }
		public bool BlockedRay { get { return true; } }
		#endregion

		/// <summary>
		/// This is the only device type in this set whose name has LED2 rather than US or LED1.
		/// </summary>
		public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType> { EDeviceType.DT155XXXXLED2_2x4, }; } }
		public bool IsNeedCheckNoAddressDevice { get { return false; } }
		public int MinTempFire { get { return 0; } }
		public int MaxTempFire { get { return 0; } }
		public int TempFireDefault { get { return 0; } }
		public bool EditNoBadNet { get { return false; } }
		public byte SubType { get { return 0; } }
		/// <summary>
		/// IsChildrenPanel is false, consistent with HasChildrenDevice false and MaxChildrenDevice
		/// 0 at the top of this class.
		/// </summary>
		public bool IsChildrenPanel { get { return false; } }
}
#endregion DisplayScript9
}
