using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

public enum EOperatorScript
{
    [Display(Name = "And", ResourceType = typeof(ResManager))]
    And = 0,
    [Display(Name = "Or", ResourceType = typeof(ResManager))]
    Or = 1
}
