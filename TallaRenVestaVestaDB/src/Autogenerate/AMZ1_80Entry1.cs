/*
 * Supplies, through IDeviceInfo, a fixed set of settings for one device kind. It has TypeString
 * "am80", DeviceTypes holding Modul_Entry1, Control mode and no children. The entry signal and
 * alarm are editable, but the exit signal is not. Every member returns a constant, so the class
 * holds no state and any instance gives the same answers. AMZ1_80Entry1 through AMZ1_80Entry5
 * differ only in MinSerialNumber, MaxSerialNumber, NullMask and DeviceTypes.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class AMZ1_80Entry1 : IDeviceInfo
{
    /// <summary>
    /// MinSerialNumber and MaxSerialNumber are both 0, so the integer range holds a single value,
    /// which matches the last character of NullMask. The eight-digit span exists only in the View
    /// strings.
    /// </summary>
    public int MinSerialNumber => 0;

    public string ViewMinSerialNumber => "16000000";

    public int MaxSerialNumber => 0;

    /// <summary>
    /// Compared as eight-character strings, "16000000" to "16099999" covers exactly the eight-digit
    /// values starting with "160". For example, "16012345" falls inside and "16100000" does not.
    /// </summary>
    public string ViewMaxSerialNumber => "16099999";

    public bool HasChildrenDevice => false;

    public int MaxChildrenDevice => 0;

    public EDeviceMode Mode => EDeviceMode.Control;

    public int MinCountNoAddressDevice => 1;

    public int MaxCountNoAddressDevice => 10;

    public string TypeString => "am80";

    public string? SensorType => null;

    public string? SvgSourse => "ModuleEntrySvg";

    public string? Mask => @"[0-9]{8}";

    public string NullMask => "160XXXX0";

    public bool EnabledState => true;

    public bool EditEntrySignal => true;

    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NoConnectedDevice;

    public bool EditTypeEntry => true;

    public ETypeEntry DefaultTypeEntry => ETypeEntry.Control;

    public bool EditExitSignal => false;

    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.NotActive;

    public bool EditDeviceActive => true;

    public bool DefaultDeviceActive => false;

    public bool VisibleDeviceBreak => true;

    public bool VisibleDeviceShort => true;

    public bool EditDeviceAlarm => true;

    public EAlarm DefaultAlarm => EAlarm.NoActiveAlways;

    public bool DefaultNoFailureIfOff => false;

    public bool VisibleNoFailureIfOn => false;

    public bool DefaultNoFailureIfOn => false;

    public bool DefaultEnableAlarmAfterBad => false;

    public bool IsNeedCheckDeviceInRayA => true;

    public bool DragDeviceInRayA => true;

    public bool IsNeedCheckDeviceInRayB => true;

    public bool DragDeviceInRayB => false;

    public bool IsNeedCheckDeviceInRayC => true;

    public bool DragDeviceInRayC => true;

    public bool DropDeviceInGeneralGroup => true;

    public bool EntryKeyboardDevice => true;

    public bool EntryAccessKeyDevice => true;

    public bool ExitKeyboardDevice => false;

    public bool ExitAccessKeyDevice => false;

    public bool PowerKeyboardDevice => false;

    public bool FailureKeyboardDevice => true;

    /// <summary>
    /// Expression-bodied, so each read builds a new empty list, and anything a caller adds is not
    /// seen by the next read.
    /// </summary>
    public List<EExitMode> ExitModes => [];

    /// <summary>
    /// 0xFF is 255, the largest value a single byte can hold.
    /// </summary>
    public int MaxAddress => 0xFF;

    public bool BlockedRay => true;

    public List<EDeviceType> DeviceTypes => [EDeviceType.Modul_Entry1];

    public bool IsNeedCheckNoAddressDevice => false;

    public int MinTempFire { get; } = 0;

    public int MaxTempFire { get; } = 0;

    public int TempFireDefault { get; } = 0;

    public bool EditNoBadNet { get; } = false;

    public byte SubType { get; } = 0;

    public bool IsChildrenPanel { get; } = false;
}
