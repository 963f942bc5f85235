/*
 * Holds the constant IDeviceInfo profile of a bus-mode device type that may have up to eight child
 * devices. Unlike the single-serial profiles, its numeric and displayed serial bounds agree. The
 * entry signal and entry type are editable with set defaults, the exit signal is not, and it
 * offers no exit modes. Every member is a literal or a freshly built list, so there is no shared
 * state and no call order to respect.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
public sealed class AMZ1_80 : IDeviceInfo
{
    /// <summary>
    /// Numeric and text bounds match here: 16000000 through 16099999 spans 100000 serial numbers.
    /// </summary>
    public int MinSerialNumber => 16000000;
    public string ViewMinSerialNumber => "16000000";
    public int MaxSerialNumber => 16099999;
    public string ViewMaxSerialNumber => "16099999";
    public bool HasChildrenDevice => true;
    public int MaxChildrenDevice => 8;
    public EDeviceMode Mode => EDeviceMode.Bus;
    /// <summary>
    /// Both counts are 0. With MaxAddress also 0, this profile allows neither unaddressed devices
    /// nor an address range.
    /// </summary>
    public int MinCountNoAddressDevice => 0;
    public int MaxCountNoAddressDevice => 0;
    public string? TypeString => null;
    public string? SensorType => null;
    public string SvgSourse => "ModuleSvg";
    /// <summary>
    /// Seven digits then a digit or X, so both 16012345 and 1601234X fit this pattern. NullMask
    /// keeps the fixed 160 prefix and leaves five places open, matching the 160xxxxx span of the
    /// numeric range.
    /// </summary>
    public string Mask => "[0-9]{7}[0-9X]";
    public string NullMask => "160XXXXX";
    public bool EnabledState => true;
    public bool EditEntrySignal => true;
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Refinement;
    public bool EditTypeEntry => true;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.KeyboardOrCard;
    public bool EditExitSignal => false;
    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Const;
    public bool EditDeviceActive => true;
    public bool DefaultDeviceActive => false;
    public bool VisibleDeviceBreak => false;
    public bool VisibleDeviceShort => false;
    public bool EditDeviceAlarm => false;
    public EAlarm DefaultAlarm => EAlarm.NotSend;
    public bool DefaultNoFailureIfOff => false;
    public bool VisibleNoFailureIfOn => false;
    public bool DefaultNoFailureIfOn => false;
    public bool DefaultEnableAlarmAfterBad => false;
    public bool IsNeedCheckDeviceInRayA => false;
    /// <summary>
    /// Ray A is the only ray that accepts a drag for this type; B and C refuse it.
    /// </summary>
    public bool DragDeviceInRayA => true;
    public bool IsNeedCheckDeviceInRayB => false;
    public bool DragDeviceInRayB => false;
    public bool IsNeedCheckDeviceInRayC => false;
    public bool DragDeviceInRayC => false;
    public bool DropDeviceInGeneralGroup => true;
    public bool EntryKeyboardDevice => true;
    public bool EntryAccessKeyDevice => true;
    public bool ExitKeyboardDevice => false;
    public bool ExitAccessKeyDevice => false;
    public bool PowerKeyboardDevice => false;
    public bool FailureKeyboardDevice => true;
    /// <summary>
    /// An empty list, newly created on each read. This agrees with EditExitSignal being false.
    /// </summary>
    public List<EExitMode> ExitModes => new List<EExitMode>();
    public int MaxAddress => 0;
    public bool BlockedRay => true;

    public List<EDeviceType> DeviceTypes => new List<EDeviceType>
            {
                EDeviceType.ControllerAm1,
            };

    /// <summary>
    /// Auto-properties set once per instance. Here default makes MinTempFire, MaxTempFire,
    /// TempFireDefault and SubType all 0.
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
