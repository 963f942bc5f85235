/*
 * Gives the same constant IDeviceInfo description as AMZ1_80Entry1 for the "am80" type, but tied
 * to Modul_Entry2. No member reads or writes state. Each property returns a literal or builds a
 * fresh list, so repeated reads and separate instances give equal answers.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class AMZ1_80Entry2 : IDeviceInfo
{
    /// <summary>
    /// Both serial bounds are 1, one above AMZ1_80Entry1, and they equal the final character of
    /// NullMask "160XXXX1".
    /// </summary>
    public int MinSerialNumber => 1;

    public string ViewMinSerialNumber => "16000000";

    public int MaxSerialNumber => 1;

    public string ViewMaxSerialNumber => "16099999";

    public bool HasChildrenDevice => false;

    public int MaxChildrenDevice => 0;

    public EDeviceMode Mode => EDeviceMode.Control;

    /// <summary>
    /// Bounds of 1 and 10 are set here, though IsNeedCheckNoAddressDevice further down returns
    /// false.
    /// </summary>
    public int MinCountNoAddressDevice => 1;

    public int MaxCountNoAddressDevice => 10;

    public string TypeString => "am80";

    public string? SensorType => null;

    public string? SvgSourse => "ModuleEntrySvg";

    public string? Mask => @"[0-9]{8}";

    /// <summary>
    /// Eight characters, the same length that the Mask pattern [0-9]{8} matches. Across the five
    /// entry classes only this last character changes.
    /// </summary>
    public string NullMask => "160XXXX1";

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

    public List<EExitMode> ExitModes => [];

    public int MaxAddress => 0xFF;

    public bool BlockedRay => true;

    /// <summary>
    /// A new one-element list is built on every read, so adding or removing items affects only that
    /// caller's list.
    /// </summary>
    public List<EDeviceType> DeviceTypes => [EDeviceType.Modul_Entry2];

    public bool IsNeedCheckNoAddressDevice => false;

    /// <summary>
    /// Get-only auto-properties are set once per instance at construction rather than on each read.
    /// All three temperatures are 0, so minimum, maximum and default coincide.
    /// </summary>
    public int MinTempFire { get; } = 0;

    public int MaxTempFire { get; } = 0;

    public int TempFireDefault { get; } = 0;

    public bool EditNoBadNet { get; } = false;

    public byte SubType { get; } = 0;

    public bool IsChildrenPanel { get; } = false;
}
