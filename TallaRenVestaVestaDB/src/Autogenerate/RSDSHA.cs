/*
 * Supplies the fixed IDeviceInfo values for one loop-mode device kind. Each property is a constant
 * expression, so the class keeps no state and reads can happen in any order. It shares the serial
 * range, masks and signal defaults of RSDSHA_Ex and RSDSHA_Eridan. It differs by returning SubType
 * 1, allowing dragging into each of rays A, B and C, and listing Combined first in DeviceTypes.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

public sealed class RSDSHA : IDeviceInfo
{
    /// <summary>
    /// The view strings 09500000 and 09599999 pad the integer bounds with one leading zero. The
    /// 100000 numbers between them share the prefix 095, which NullMask keeps fixed.
    /// </summary>
    public int MinSerialNumber => 9500000;
    public string ViewMinSerialNumber => "09500000";
    public int MaxSerialNumber => 9599999;
    public string ViewMaxSerialNumber => "09599999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.Loop;
    public int MinCountNoAddressDevice => 0;
    public int MaxCountNoAddressDevice => 0;
    public string TypeString => "ipr";
    public string SensorType => null;
    public string SvgSourse => "ManualCallSvg";
    public string Mask => "[0-9]{8}";
    public string NullMask => "095XXXXX";
    public bool EnabledState => true;
    public bool EditEntrySignal => true;
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.HotDetector;
    public bool EditTypeEntry => false;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.Delay;
    public bool EditExitSignal => false;
    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Key;
    public bool EditDeviceActive => false;
    public bool DefaultDeviceActive => true;
    public bool VisibleDeviceBreak => true;
    public bool VisibleDeviceShort => true;
    public bool EditDeviceAlarm => false;
    public EAlarm DefaultAlarm => EAlarm.Without;
    public bool DefaultNoFailureIfOff => false;
    public bool VisibleNoFailureIfOn => false;
    public bool DefaultNoFailureIfOn => false;
    public bool DefaultEnableAlarmAfterBad => false;
    /// <summary>
    /// Dragging is allowed into every ray, while the matching IsNeedCheck flag stays false for each
    /// one.
    /// </summary>
    public bool IsNeedCheckDeviceInRayA => false;
    public bool DragDeviceInRayA => true;
    public bool IsNeedCheckDeviceInRayB => false;
    public bool DragDeviceInRayB => true;
    public bool IsNeedCheckDeviceInRayC => false;
    public bool DragDeviceInRayC => true;
    public bool DropDeviceInGeneralGroup => true;
    public bool EntryKeyboardDevice => true;
    public bool EntryAccessKeyDevice => true;
    public bool ExitKeyboardDevice => false;
    public bool ExitAccessKeyDevice => false;
    public bool PowerKeyboardDevice => false;
    public bool FailureKeyboardDevice => false;
    public List<EExitMode> ExitModes => new();
    public int MaxAddress => 255;
    public bool BlockedRay => true;
    /// <summary>
    /// A new list is built on each read, so its order and contents cannot be changed for later
    /// callers.
    /// </summary>
    public List<EDeviceType> DeviceTypes => new() { EDeviceType.Combined, EDeviceType.SmokeOpenSpace, EDeviceType.SmokeChamber };
    public bool IsNeedCheckNoAddressDevice => false;
    public int MinTempFire => 0;
    public int MaxTempFire => 0;
    public int TempFireDefault => 0;
    public bool EditNoBadNet => false;
    public byte SubType => 1;
    public bool IsChildrenPanel => true;
}
