/*
 * Three values, 0 to 2, each with a Display key that repeats its name and is resolved through
 * ResManager.
 */
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

public enum EFailType
{
    [Display(Name = "NoEventSignal", ResourceType = typeof(ResManager))]
    NoEventSignal = 0,
    [Display(Name = "Мигает", ResourceType = typeof(ResManager))]
    Мигает = 1,
    [Display(Name = "WIKFire", ResourceType = typeof(ResManager))]
    WIKFire = 2
}
