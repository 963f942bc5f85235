/*
 * Lists values numbered 0 to 22 without gaps or shared values. Each member carries a Display
 * attribute whose Name is the member's own name and whose ResourceType is ResManager, so
 * DisplayAttribute.GetName reads the static ResManager property of that name and throws
 * InvalidOperationException if there is none. The key is a separate string, so renaming a member
 * leaves it unchanged. A KeyboardElementModeGroup attribute files members 0 to 19 under an
 * ELedModeGroup value, seen from left to right in the blocks below.
 */
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common.Attribute;

namespace TallaRen.Vesta.Common.Enums;

public enum ELedMode
{
    /// <summary>
    /// 0 to 5 are filed under ELedModeGroup.None, the group whose value is 0.
    /// </summary>
    [Display(Name = "PattlockOn", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    PattlockOn = 0,
    [Display(Name = "PattlockOff", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    PattlockOff = 1,
    [Display(Name = "PattlockConnection", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    PattlockConnection = 2,
    [Display(Name = "PattlockResetAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    PattlockResetAlarm = 3,
    [Display(Name = "UserPSS", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    UserPSS = 4,
    [Display(Name = "UserCallCenter", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.None)]
    UserCallCenter = 5,
    /// <summary>
    /// The seven values 6 to 12 are filed under ELedModeGroup.Device.
    /// </summary>
    [Display(Name = "EntryAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    EntryAlarm = 6,
    [Display(Name = "AlarmManualConfirmed", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    AlarmManualConfirmed = 7,
    [Display(Name = "UserAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    UserAlarm = 8,
    [Display(Name = "EntryFailure", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    EntryFailure = 9,
    [Display(Name = "ExitFailure", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    ExitFailure = 10,
    [Display(Name = "EntryBlocked", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    EntryBlocked = 11,
    [Display(Name = "ExitAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Device)]
    ExitAlarm = 12,
    /// <summary>
    /// The seven values 13 to 19 are filed under ELedModeGroup.Zone.
    /// </summary>
    [Display(Name = "AreaMonitoringStatus", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    AreaMonitoringStatus = 13,
    [Display(Name = "SecurityFailure", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    SecurityFailure = 14,
    [Display(Name = "AreaMonitoringStatusInstantaneousAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    AreaMonitoringStatusInstantaneousAlarm = 15,
    [Display(Name = "SecurityNotConfirmed", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    SecurityNotConfirmed = 16,
    [Display(Name = "AreaResetStatus", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    AreaResetStatus = 17,
    [Display(Name = "AreaResetStatusInstantaneousAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    AreaResetStatusInstantaneousAlarm = 18,
    [Display(Name = "AreaResetStatusResistanceAlarm", ResourceType = typeof(ResManager))] [KeyboardElementModeGroup(ELedModeGroup.Zone)]
    AreaResetStatusResistanceAlarm = 19,
    /// <summary>
    /// Color, ColorBlink and ColorFastBlink carry no KeyboardElementModeGroup attribute, so a
    /// lookup of it on these three fields finds none rather than ELedModeGroup.None.
    /// </summary>
    [Display(Name = "Color", ResourceType = typeof(ResManager))]
    Color = 20,
    [Display(Name = "ColorBlink", ResourceType = typeof(ResManager))]
    ColorBlink = 21,
    [Display(Name = "ColorFastBlink", ResourceType = typeof(ResManager))]
    ColorFastBlink = 22
}
