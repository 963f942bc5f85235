/*
 * Returns a constant description for a power-supply variant tagged by TypeString bpr_akb. Both
 * numeric serial bounds are 1. The sibling variants PS_Out, PS_General and PS_Vzlom use 2, 3 and
 * 4, so each variant has its own single value. Compared with PS12, it uses a different SVG,
 * requires exactly eight digits, allows addresses up to 255 and is not a child panel.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class PS_AKB : IDeviceInfo
{
    public int MinSerialNumber => 1;
    public string ViewMinSerialNumber => "11400000";
    public int MaxSerialNumber => 1;
    public string ViewMaxSerialNumber => "11499999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.WithTampering;
    public int MinCountNoAddressDevice => 0;

    public int MaxCountNoAddressDevice => 0;

    public string TypeString => "bpr_akb";
    public string SensorType => null;
    public string SvgSourse => "FailPowerSupplySvg";
    public string Mask => "[0-9]{8}";
    public string NullMask => "114XXXXX";
    public bool EnabledState => false;
    public bool EditEntrySignal => false;
    /// <summary>
    /// Entry signal and entry type both default to PowerSupply, and neither can be edited because
    /// both Edit flags are false.
    /// </summary>
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.PowerSupply;
    public bool EditTypeEntry => false;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.PowerSupply;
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
    /// <summary>
    /// The power and failure keyboard flags are true; both exit flags stay false.
    /// </summary>
    public bool PowerKeyboardDevice => true;
    public bool FailureKeyboardDevice => true;

    public List<EExitMode> ExitModes => new();
    public int MaxAddress => 255;
    public bool BlockedRay => true;
    /// <summary>
    /// A new single-entry list, BPR_Akb, is built on every read.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.BPR_Akb };
    public bool IsNeedCheckNoAddressDevice => false;

    public int MinTempFire => 0;

    public int MaxTempFire => 0;

    public int TempFireDefault => 0;

    public bool EditNoBadNet => false;

    /// <summary>
    /// SubType is 0 and IsChildrenPanel is false, matching the other PS_ variants.
    /// </summary>
    public byte SubType => 0;
    public bool IsChildrenPanel => false;
}
