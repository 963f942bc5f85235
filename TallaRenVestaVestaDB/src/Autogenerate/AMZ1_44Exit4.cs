/*
 * Declares one device type's settings for IDeviceInfo as constant values: serial limits and their
 * display text, the entry mask and its placeholder, edit permissions with defaults, and ray and
 * group placement flags. Nothing here holds mutable state. The only allocations are the two lists,
 * which are rebuilt on each read, so the profile can be read any number of times in any order.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
public sealed class AMZ1_44Exit4 : IDeviceInfo
{
    /// <summary>
    /// A one-value numeric range of 7. ViewMinSerialNumber and ViewMaxSerialNumber are separate
    /// literals, not formatted from these numbers.
    /// </summary>
    public int MinSerialNumber => 7;
    public string ViewMinSerialNumber => "16200000";
    public int MaxSerialNumber => 7;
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
    /// Taken as a regular expression, this allows eight digits, for instance 16200007. The
    /// placeholder mask below ends in 7, matching MinSerialNumber.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "162XXXX7";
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
    /// Computed on each read, so every caller gets its own list with the three modes in the order
    /// All, Arm, Off.
    /// </summary>
    public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.All, EExitMode.Arm, EExitMode.Off };
    public int MaxAddress => 255;
    public bool BlockedRay => true;

    /// <summary>
    /// Holds only Am1_OutExit4, in a list created anew at each access.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new List<EDeviceType>
            {
                EDeviceType.Am1_OutExit4,
            };

    /// <summary>
    /// These auto-properties are assigned once when the object is built. Through default, the
    /// temperature fields and SubType evaluate to 0.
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
