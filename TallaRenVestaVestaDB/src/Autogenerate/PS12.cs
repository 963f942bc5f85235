/*
 * Returns a constant description for a device whose serial numbers run from 11400000 to 11499999,
 * with the int bounds and View strings spelling the same digits. Nothing is stored, because each
 * property is an expression body. It differs from the other descriptions here in three ways: it
 * lists two device types, it sets SubType to 1, and it is the only one with EnabledState and
 * DropDeviceInGeneralGroup true and BlockedRay false.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class PS12 : IDeviceInfo
{
    public int MinSerialNumber => 11400000;
    public string ViewMinSerialNumber => "11400000";
    public int MaxSerialNumber => 11499999;
    public string ViewMaxSerialNumber => "11499999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.WithTampering;
    public int MinCountNoAddressDevice => 0;

    public int MaxCountNoAddressDevice => 0;

    public string TypeString => null;
    public string SensorType => null;
    public string SvgSourse => "PowerSupplySvg";
    /// <summary>
    /// Seven digits followed by a digit or X, so 11400042 and 1140004X both fit, while the PS_
    /// variants accept only eight digits.
    /// </summary>
    public string Mask => "[0-9]{7}[0-9X]";
    public string NullMask => "114XXXXX";
    public bool EnabledState => true;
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
    public bool DropDeviceInGeneralGroup => true;
    public bool EntryKeyboardDevice => false;
    public bool EntryAccessKeyDevice => false;
    /// <summary>
    /// The exit, access-key exit, power and failure keyboard flags are all true; the two entry
    /// flags stay false.
    /// </summary>
    public bool ExitKeyboardDevice => true;
    public bool ExitAccessKeyDevice => true;
    public bool PowerKeyboardDevice => true;
    public bool FailureKeyboardDevice => true;

    public List<EExitMode> ExitModes => new();
    public int MaxAddress => 0;
    public bool BlockedRay => false;
    /// <summary>
    /// A new two-element list, PS12 then Expander_v2, is built on each read, so edits a caller
    /// makes never persist.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.PS12, EDeviceType.Expander_v2 };
    public bool IsNeedCheckNoAddressDevice => false;

    public int MinTempFire => 0;

    public int MaxTempFire => 0;

    public int TempFireDefault => 0;

    public bool EditNoBadNet => false;

    public byte SubType => 1;
    public bool IsChildrenPanel => true;
}
