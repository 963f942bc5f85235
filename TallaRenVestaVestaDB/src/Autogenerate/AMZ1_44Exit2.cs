/*
 * Supplies the constant IDeviceInfo profile of one device type: serial limits and their display
 * strings, input masks, editable settings and defaults, and ray and group rules. Every member
 * returns a literal or a newly built list, so no state is shared and no call order matters. It
 * differs from the neighbouring profiles only in the serial value, the final digit of NullMask and
 * the single DeviceTypes entry.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
public sealed class AMZ1_44Exit2 : IDeviceInfo
{
    /// <summary>
    /// Min and max are both 5, a one-value numeric range. The "16200000"–"16299997" display strings
    /// beside them are independent literals.
    /// </summary>
    public int MinSerialNumber => 5;
    public string ViewMinSerialNumber => "16200000";
    public int MaxSerialNumber => 5;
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
    /// In regular-expression form this accepts eight digits, for example 16200005. The placeholder
    /// mask below ends in 5 to match the numeric serial.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "162XXXX5";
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
    /// A new list is built on every get, so changes a caller makes to it are not seen by other
    /// callers or later reads.
    /// </summary>
    public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.All, EExitMode.Arm, EExitMode.Off };
    public int MaxAddress => 255;
    public bool BlockedRay => true;

    /// <summary>
    /// A single-item list: Am1_OutExit2 is the only device type this profile declares.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new List<EDeviceType>
            {
                EDeviceType.Am1_OutExit2,
            };

    /// <summary>
    /// Auto-properties initialised once per instance. The default keyword gives 0 for the int
    /// temperature values and 0 for the byte SubType.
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
