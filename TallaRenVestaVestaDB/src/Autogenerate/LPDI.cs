/*
 * Supplies a fixed device description through IDeviceInfo. Every member is an expression-bodied
 * constant, so instances keep no state and any two of them answer alike. It is the one description
 * in this set that reports child devices, allowing up to 255 of them. Its serial bounds are both
 * 0, and the display strings spell the same zero.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class LPDI : IDeviceInfo
{
    public int MinSerialNumber => 0;
    public string ViewMinSerialNumber => "0";
    public int MaxSerialNumber => 0;
    public string ViewMaxSerialNumber => "0";
    public bool HasChildrenDevice => true;
    public int MaxChildrenDevice => 255;
    public EDeviceMode Mode => EDeviceMode.Guard;
    public int MinCountNoAddressDevice => 0;

    public int MaxCountNoAddressDevice => 0;

    public string TypeString => null;
    public string SensorType => null;
    public string SvgSourse => "ModuleSvg";
    public string Mask => "";
    public string NullMask => "None";
    public bool EnabledState => false;
    public bool EditEntrySignal => false;
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NC;
    public bool EditTypeEntry => false;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.None;
    public bool EditExitSignal => false;
    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.QuiescentNC;
    public bool EditDeviceActive => false;
    public bool DefaultDeviceActive => false;
    public bool VisibleDeviceBreak => false;
    public bool VisibleDeviceShort => false;
    public bool EditDeviceAlarm => false;
    public EAlarm DefaultAlarm => EAlarm.NoAlarm;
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
    public bool DropDeviceInGeneralGroup => false;
    public bool EntryKeyboardDevice => false;
    public bool EntryAccessKeyDevice => false;
    public bool ExitKeyboardDevice => false;
    public bool ExitAccessKeyDevice => false;
    public bool PowerKeyboardDevice => false;
    public bool FailureKeyboardDevice => false;

    /// <summary>
    /// The expression body builds a fresh empty list on each read, so anything a caller adds is
    /// gone on the next read.
    /// </summary>
    public List<EExitMode> ExitModes => new();
    public int MaxAddress => 0;
    public bool BlockedRay => true;
    /// <summary>
    /// Also rebuilt on each read, holding the single entry Module.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.Module };
    public bool IsNeedCheckNoAddressDevice => false;

    /// <summary>
    /// MinTempFire, MaxTempFire and TempFireDefault are all 0, so the span is 0..0 with the default
    /// at both ends.
    /// </summary>
    public int MinTempFire => 0;

    public int MaxTempFire => 0;

    public int TempFireDefault => 0;

    public bool EditNoBadNet => false;

    public byte SubType => 0;
    /// <summary>
    /// IsChildrenPanel is true here as in PS12, while the four PS_ variants return false.
    /// </summary>
    public bool IsChildrenPanel => true;
}
