/*
 * Returns a constant description for the power-supply variant tagged bpr_all, with both numeric
 * serial bounds set to 3. Its settings match PS_AKB except for four things: the tag, the serial
 * value, the device type BPR_All and the keyboard flags. Here only FailureKeyboardDevice is true.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class PS_General : IDeviceInfo
{
    public int MinSerialNumber => 3;
    public string ViewMinSerialNumber => "11400000";
    public int MaxSerialNumber => 3;
    public string ViewMaxSerialNumber => "11499999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.WithTampering;
    public int MinCountNoAddressDevice => 0;

    public int MaxCountNoAddressDevice => 0;

    public string TypeString => "bpr_all";
    public string SensorType => null;
    public string SvgSourse => "FailPowerSupplySvg";
    /// <summary>
    /// Exactly eight digits, so the X suffix that PS12 accepts is rejected here: 11400042 fits, but
    /// 1140004X does not.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "114XXXXX";
    public bool EnabledState => false;
    public bool EditEntrySignal => false;
    /// <summary>
    /// Entry signal and entry type default to PowerSupply and are locked, because EditEntrySignal
    /// and EditTypeEntry are false.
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
    /// The failure keyboard is the single keyboard flag set true; the entry, exit and power flags
    /// stay false.
    /// </summary>
    public bool FailureKeyboardDevice => true;

    public List<EExitMode> ExitModes => new();
    /// <summary>
    /// Addresses may reach 255, as in the other PS_ variants, whereas PS12 and LPDI return 0.
    /// </summary>
    public int MaxAddress => 255;
    public bool BlockedRay => true;
    /// <summary>
    /// Rebuilt on every read with the one entry BPR_All.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.BPR_All };
    public bool IsNeedCheckNoAddressDevice => false;

    public int MinTempFire => 0;

    public int MaxTempFire => 0;

    public int TempFireDefault => 0;

    public bool EditNoBadNet => false;

    public byte SubType => 0;
    public bool IsChildrenPanel => false;
}
