/*
 * Returns a constant description for the power-supply variant tagged bpr_vzlom, with both numeric
 * serial bounds set to 4. It keeps the PS_ pattern: WithTampering mode, an eight-digit mask,
 * PowerSupply entry defaults and addresses up to 255. Unlike PS_AKB, PS_General and PS_Out, it
 * sets every keyboard flag to false.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class PS_Vzlom : IDeviceInfo
{
    /// <summary>
    /// Both bounds equal 4, while the sibling variants use 1, 2 and 3, which keeps each numeric
    /// range distinct.
    /// </summary>
    public int MinSerialNumber => 4;
    public string ViewMinSerialNumber => "11400000";
    public int MaxSerialNumber => 4;
    public string ViewMaxSerialNumber => "11499999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.WithTampering;
    public int MinCountNoAddressDevice => 0;

    public int MaxCountNoAddressDevice => 0;

    public string TypeString => "bpr_vzlom";
    public string SensorType => null;
    public string SvgSourse => "FailPowerSupplySvg";
    /// <summary>
    /// Exactly eight digits: 11400042 fits, but 1140004X does not.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "114XXXXX";
    public bool EnabledState => false;
    public bool EditEntrySignal => false;
    /// <summary>
    /// Entry signal and entry type default to PowerSupply and cannot be edited.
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
    public bool PowerKeyboardDevice => false;
    /// <summary>
    /// With this flag false, all six keyboard flags of this description are false.
    /// </summary>
    public bool FailureKeyboardDevice => false;

    public List<EExitMode> ExitModes => new();
    public int MaxAddress => 255;
    public bool BlockedRay => true;
    /// <summary>
    /// Rebuilt on each read with the single entry BPR_Vzlom.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.BPR_Vzlom };
    public bool IsNeedCheckNoAddressDevice => false;

    public int MinTempFire => 0;

    public int MaxTempFire => 0;

    public int TempFireDefault => 0;

    public bool EditNoBadNet => false;

    public byte SubType => 0;
    public bool IsChildrenPanel => false;
}
