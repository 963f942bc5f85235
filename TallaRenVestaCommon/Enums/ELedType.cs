/*
 * Lists lamp types 0 to 28 without gaps or shared values. Each carries a Display attribute whose
 * Name repeats the member name and whose ResourceType is ResManager, so the text shown comes from
 * the ResManager property of that name when DisplayAttribute.GetName is called. Changing a member
 * name does not change its Display key, which is a separate string.
 */
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Lamp types (PublicLeds.Type); 9 is the lamp that AddLedStartStop adds.
/// </summary>
public enum ELedType
{
    /// <summary>
    /// ModbusNetwork is 0, so an unset ELedType field reads as ModbusNetwork.
    /// </summary>
    [Display(Name = "ModbusNetwork", ResourceType = typeof(ResManager))]
    ModbusNetwork = 0,
    [Display(Name = "AlarmED", ResourceType = typeof(ResManager))]
    AlarmED = 1,
    [Display(Name = "FaultED", ResourceType = typeof(ResManager))]
    FaultED = 2,
    [Display(Name = "SpecificLed", ResourceType = typeof(ResManager))]
    SpecificLed = 3,
    [Display(Name = "EvacuationED", ResourceType = typeof(ResManager))]
    EvacuationED = 4,
    [Display(Name = "AlarmBuzzer", ResourceType = typeof(ResManager))]
    AlarmBuzzer = 5,
    [Display(Name = "FaultBuzzer", ResourceType = typeof(ResManager))]
    FaultBuzzer = 6,
    [Display(Name = "Portal", ResourceType = typeof(ResManager))]
    Portal = 7,
    [Display(Name = "EarthQuake", ResourceType = typeof(ResManager))]
    EarthQuake = 8,
    [Display(Name = "BushingFire", ResourceType = typeof(ResManager))]
    BushingFire = 9,
    /// <summary>
    /// 10 to 18 have Cyrillic names, and their Display keys use the same Cyrillic text, so
    /// ResManager needs properties with exactly those names for GetName to find them.
    /// </summary>
    [Display(Name = "ЗащитаДвери", ResourceType = typeof(ResManager))]
    ЗащитаДвери = 10,
    [Display(Name = "ДатчикДвери", ResourceType = typeof(ResManager))]
    ДатчикДвери = 11,
    [Display(Name = "Дверь", ResourceType = typeof(ResManager))]
    Дверь = 12,
    [Display(Name = "ОтсутствиеНаСвязи", ResourceType = typeof(ResManager))]
    ОтсутствиеНаСвязи = 13,
    [Display(Name = "Сирена", ResourceType = typeof(ResManager))]
    Сирена = 14,
    [Display(Name = "ТревожнаяКлавиша", ResourceType = typeof(ResManager))]
    ТревожнаяКлавиша = 15,
    [Display(Name = "ДатчикВзлома", ResourceType = typeof(ResManager))]
    ДатчикВзлома = 16,
    [Display(Name = "ТревожнаяКнопка", ResourceType = typeof(ResManager))]
    ТревожнаяКнопка = 17,
    [Display(Name = "Маска", ResourceType = typeof(ResManager))]
    Маска = 18,
    /// <summary>
    /// From 19 the names are Latin again; ControlValve, at 28, is the highest value.
    /// </summary>
    [Display(Name = "ControlReserve", ResourceType = typeof(ResManager))]
    ControlReserve = 19,
    [Display(Name = "OnAutomatics", ResourceType = typeof(ResManager))]
    OnAutomatics = 20,
    [Display(Name = "FailureAutomatics", ResourceType = typeof(ResManager))]
    FailureAutomatics = 21,
    [Display(Name = "ControlVoltage", ResourceType = typeof(ResManager))]
    ControlVoltage = 22,
    [Display(Name = "Temperature", ResourceType = typeof(ResManager))]
    Temperature = 23,
    [Display(Name = "Power", ResourceType = typeof(ResManager))]
    Power = 24,
    [Display(Name = "Fire", ResourceType = typeof(ResManager))]
    Fire = 25,
    [Display(Name = "Failure", ResourceType = typeof(ResManager))]
    Failure = 26,
    [Display(Name = "OnControl", ResourceType = typeof(ResManager))]
    OnControl = 27,
    [Display(Name = "ControlValve", ResourceType = typeof(ResManager))]
    ControlValve = 28
}
