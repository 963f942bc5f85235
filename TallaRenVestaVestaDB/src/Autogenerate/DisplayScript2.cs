/*
 * Describes one display device type as a fixed set of answers to IDeviceInfo, with no fields,
 * constructor or logic. Every property is an expression-bodied getter that returns a constant, so
 * callers can read the values in any order and as often as they like. The two list properties
 * build a new List on every read, so changing a returned list does not affect the next read.
 */
namespace TallaRen.Vesta.Vesta.DB.Autogenerate;

using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

/// <summary>
/// АСО-1А
/// </summary>
public sealed class DisplayScript2 : IDeviceInfo
{
    /// <summary>
    /// MinSerialNumber and MaxSerialNumber are both 1, the same digit that ends NullMask. The view
    /// strings give the printed range 15500000 to 15599999.
    /// </summary>
    public int MinSerialNumber => 1;
    public string ViewMinSerialNumber => "15500000";
    public int MaxSerialNumber => 1;
    public string ViewMaxSerialNumber => "15599999";
    public bool HasChildrenDevice => false;
    public int MaxChildrenDevice => 0;
    public EDeviceMode Mode => EDeviceMode.Generic;    
    public int MinCountNoAddressDevice => 0;
    public int MaxCountNoAddressDevice => 0;
    public string TypeString => "aso";
    public string? SensorType => null;
    public string SvgSourse => "TabloSvg";
    /// <summary>
    /// Mask is a pattern of eight digits, and NullMask also has eight characters: 155XXXX1.
    /// </summary>
    public string Mask => "[0-9]{8}";
    public string NullMask => "155XXXX1";
    public bool EnabledState => true;
    public bool EditEntrySignal => false;
    public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.SofSif;
    public bool EditTypeEntry => false;
    public ETypeEntry DefaultTypeEntry => ETypeEntry.Fire_b;
    public bool EditExitSignal => true;
    public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Make;
    public bool EditDeviceActive => true;
    public bool DefaultDeviceActive => false;
    public bool VisibleDeviceBreak => false;
    public bool VisibleDeviceShort => false;
    public bool EditDeviceAlarm => false;
    public EAlarm DefaultAlarm => EAlarm.NotSupressed;
    public bool DefaultNoFailureIfOff => false;
    public bool VisibleNoFailureIfOn => true;
    public bool DefaultNoFailureIfOn => false;
    public bool DefaultEnableAlarmAfterBad => false;
    /// <summary>
    /// All six ray A, B and C check and drag flags are false; DropDeviceInGeneralGroup is the only
    /// placement flag set to true.
    /// </summary>
    public bool IsNeedCheckDeviceInRayA => false;
    public bool DragDeviceInRayA => false;
    public bool IsNeedCheckDeviceInRayB => false;
    public bool DragDeviceInRayB => false;
    public bool IsNeedCheckDeviceInRayC => false;
    public bool DragDeviceInRayC => false;
    public bool DropDeviceInGeneralGroup => true;
    /// <summary>
    /// Keyboard and access key flags are true only on the exit side; entry, power and failure are
    /// false.
    /// </summary>
    public bool EntryKeyboardDevice => false;
    public bool EntryAccessKeyDevice => false;
    public bool ExitKeyboardDevice => true;
    public bool ExitAccessKeyDevice => true;
    public bool PowerKeyboardDevice => false;
    public bool FailureKeyboardDevice => false;
    public List<EExitMode> ExitModes => [EExitMode.EnableExit, EExitMode.DisableExit];
    public int MaxAddress => 255;
    public bool BlockedRay => true;
    /// <summary>
    /// DeviceTypes holds a single entry, Display_ASO_1A, rebuilt on each read.
    /// </summary>
    public List<EDeviceType> DeviceTypes => [EDeviceType.Display_ASO_1A];
    public bool IsNeedCheckNoAddressDevice => false;
    /// <summary>
    /// Min, max and default fire temperature are all 0.
    /// </summary>
    public int MinTempFire => 0;
    public int MaxTempFire => 0;
    public int TempFireDefault => 0;
    public bool EditNoBadNet => false;
    /// <summary>
    /// Пустой
    /// </summary>
    public byte SubType => 0x00;
    /// <summary>
    /// False, in line with HasChildrenDevice false and MaxChildrenDevice 0 above.
    /// </summary>
    public bool IsChildrenPanel => false;
}
