/*
 * Declares the full set of read-only settings a device-catalogue class supplies, and extends the
 * IDeviceInfo interface from the Common library. The AMC1_42 classes implement the abstract
 * members. The interface computes IsRootDevice from Mode and gives bodies for the trailing
 * members, among them AlarmResponseModes, which returns a new one-item list holding DefaultAlarm
 * on each read (DefaultAlarm No gives a list containing No). A class does not inherit default
 * interface members, so callers reach them only through a reference typed as this interface, not
 * through a concrete class variable.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB;

/// <summary>
/// The base has the same simple name, so it is written with its full namespace.
/// </summary>
public interface IDeviceInfo : TallaRen.Vesta.Common.Interfaces.IDeviceInfo
{
    /// <summary>
    /// The new modifier hides a member of the same name in the base interface. MaxSerialNumber
    /// below does the same.
    /// </summary>
    new int MinSerialNumber{ get; }    
    string ViewMinSerialNumber{ get; }    
    new int MaxSerialNumber{ get; }    
    string ViewMaxSerialNumber{ get; }    
    bool HasChildrenDevice{ get; }    
    int MaxChildrenDevice{ get; }   
    EDeviceMode Mode{ get; }   
    /// <summary>
    /// The result follows from Mode alone. AMC1_42, which is Panel, gives true, and the
    /// ModuleOrDevice Entry classes give false.
    /// </summary>
    bool IsRootDevice => Mode == EDeviceMode.System || Mode == EDeviceMode.Panel || Mode == EDeviceMode.PanelShs; 
    int MinCountNoAddressDevice{ get; }    
    int MaxCountNoAddressDevice{ get; }    
    string TypeString{ get; }    
    string SensorType{ get; }    
    string SvgSourse{ get; }    
    string Mask{ get; }    
    string NullMask{ get; }    
    bool EnabledState{ get; }    
    bool EditEntrySignal{ get; }    
    EEntryTypeSignal DefaultEntryTypeSignal{ get; }    
    bool EditTypeEntry{ get; }    
    ETypeEntry DefaultTypeEntry{ get; }    
    bool EditExitSignal{ get; }    
    EExitTypeSignal DefaultExitTypeSignal{ get; }    
    bool EditDeviceActive{ get; }    
    bool DefaultDeviceActive{ get; }    
    bool VisibleDeviceBreak{ get; }    
    bool VisibleDeviceShort{ get; }    
    bool EditDeviceAlarm{ get; }    
    EAlarm DefaultAlarm{ get; }    
    bool DefaultNoFailureIfOff { get; }
    bool VisibleNoFailureIfOn { get; }
    bool DefaultNoFailureIfOn { get; }
    bool DefaultEnableAlarmAfterBad { get; }
    bool IsNeedCheckDeviceInRayA { get; }
    bool DragDeviceInRayA { get; }
    bool IsNeedCheckDeviceInRayB { get; }
    bool DragDeviceInRayB { get; }
    bool IsNeedCheckDeviceInRayC { get; }
    bool DragDeviceInRayC { get; }
    bool DropDeviceInGeneralGroup { get; }
    bool EntryKeyboardDevice { get; }
    bool EntryAccessKeyDevice { get; }
    bool ExitKeyboardDevice { get; }
    bool ExitAccessKeyDevice { get; }
    bool PowerKeyboardDevice { get; }
    bool FailureKeyboardDevice { get; }
    /// <summary>
    /// Implementations may build a new list on every read, as the AMC1_42 classes do. Changes made
    /// to a returned list therefore cannot be relied on to persist.
    /// </summary>
    List<EExitMode> ExitModes { get; }
    int MaxAddress { get; }
    bool BlockedRay { get; }
    List<EDeviceType> DeviceTypes { get; }   
    bool IsNeedCheckNoAddressDevice { get; }
    int MinTempFire { get; }
    int MaxTempFire { get; }
    int TempFireDefault { get; } 
    bool EditNoBadNet { get; }
    byte SubType { get; }
    bool IsChildrenPanel { get; }  
    // Members the catalogue classes do not set: each has a default here.
    List<EAlarm> AlarmResponseModes => [DefaultAlarm];
    bool DefaultAutoRearm => false;
    /// <summary>
    /// The default is the enum's zero value, whichever member that is.
    /// </summary>
    ELightMode DefaultLightMode => default;
    bool IsChildrenReadOnly => false;
    bool IsSerialNumberEditable => false;
    bool NeedsPowerOnAndActiveModeValidation => false;
    bool VisibleAutoRearm => false;
    /// <summary>
    /// decimal.Zero is 0m.
    /// </summary>
    decimal ConsumptionValue => decimal.Zero;
}
