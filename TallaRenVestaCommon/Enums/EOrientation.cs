using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

public enum EOrientation
{
    [Display(Name = "Горизонт", ResourceType = typeof(ResManager))]
    Горизонт = 0,
    [Display(Name = "Vertical", ResourceType = typeof(ResManager))]
    Vertical = 1
}
