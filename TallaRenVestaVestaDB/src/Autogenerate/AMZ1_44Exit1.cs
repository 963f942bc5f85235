/*
 * Describes one device type to the shared IDeviceInfo contract as fixed constants. These cover
 * serial-number bounds and their display text, the input mask and a placeholder mask, which
 * settings an editor may change along with their defaults, and ray and group placement rules. No
 * member reads another or takes input, so callers may read the properties in any order. Only
 * ExitModes and DeviceTypes return reference values, and each builds a new list on every read.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
public sealed class AMZ1_44Exit1 : IDeviceInfo
{
    /// <summary>
    /// Both numeric bounds are 4, so the numeric range holds that single value. The displayed
    /// bounds "16200000" and "16299997" are set separately and are not derived from it.
    /// </summary>
    public int MinSerialNumber => 4;
    public string ViewMinSerialNumber => "16200000";
    public int MaxSerialNumber => 4;
    public string ViewMaxSerialNumber => "16299997";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.Autonomy;
    public int MinCountNoAddressDevice => 1;
    public int MaxCountNoAddressDevice => 99;
    public string TypeString => "am44out";
    public string? SensorType => null;
    public string SvgSourse => "ModuleExitSvg";
    /// <summary>
    /// Read as a regular expression, this matches a run of eight digits, such as 16200004. NullMask
    /// gives the same eight-character layout with X in the open places and a fixed final 4, which
    /// equals MinSerialNumber.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "162XXXX4";
    public bool EnabledState => true;
    public bool EditEntrySignal => false;
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.No;
    public bool EditTypeEntry => false;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.None;
    public bool EditExitSignal => true;
    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Const;
    public bool EditDeviceActive => true;
    public bool DefaultDeviceActive => false;
    public bool VisibleDeviceBreak => false;
    public bool VisibleDeviceShort => false;
    public bool EditDeviceAlarm => false;
    public EAlarm DefaultAlarm => EAlarm.NotSend;
    public bool DefaultNoFailureIfOff => false;
    public bool VisibleNoFailureIfOn => true;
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
    /// Expression-bodied, so each read returns a fresh three-item list. A caller that adds or
    /// removes a mode changes only its own copy.
    /// </summary>
    public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.All, EExitMode.Arm, EExitMode.Off };
    public int MaxAddress => 255;
    public bool BlockedRay => true;

    /// <summary>
    /// Holds exactly one entry and is rebuilt on every read, like ExitModes.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new List<EDeviceType>
            {
                EDeviceType.Am1_OutExit1,
            };

    /// <summary>
    /// Unlike the expression-bodied members above, these auto-properties are stored once per
    /// instance. Here default makes the three temperature values and SubType all 0.
    /// </summary>
    public bool IsNeedCheckNoAddressDevice { get; } = false;
    public int MinTempFire { get; } = default;
    public int MaxTempFire { get; } = default;
    public int TempFireDefault { get; } = default;
    public bool EditNoBadNet { get; } = false;
    public byte SubType { get; } = default;
    public bool IsChildrenPanel { get; } = false;
}
}
