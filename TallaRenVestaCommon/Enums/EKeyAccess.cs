/*
 * Four values, 0 to 3; each Display key repeats its member name except None's, which is
 * KeyAccessNone, resolved through ResManager.
 */
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

public enum EKeyAccess
{
    [Display(Name = "Full", ResourceType = typeof(ResManager))]
    Full = 0,
    [Display(Name = "Limited", ResourceType = typeof(ResManager))]
    Limited = 1,
    [Display(Name = "KeyAccessNone", ResourceType = typeof(ResManager))]
    None = 2,
    [Display(Name = "Settings", ResourceType = typeof(ResManager))]
    Settings = 3
}
