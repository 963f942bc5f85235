using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Common.Enums;

public enum ETextForLoading
{
    [Display(Name = "Address", ResourceType = typeof(ResManager))]
    Address = 0,
    [Display(Name = "AspirationLine", ResourceType = typeof(ResManager))]
    AspirationLine = 1,
    [Display(Name = "Floor", ResourceType = typeof(ResManager))]
    Floor = 2,
    [Display(Name = "NumberRoom", ResourceType = typeof(ResManager))]
    NumberRoom = 3,
    [Display(Name = "NameRoom", ResourceType = typeof(ResManager))]
    NameRoom = 4,
    [Display(Name = "Description", ResourceType = typeof(ResManager))]
    Description = 5,
    [Display(Name = "Notation", ResourceType = typeof(ResManager))]
    Notation = 6,
    [Display(Name = "UserText", ResourceType = typeof(ResManager))]
    UserText = 7,
    [Display(Name = "NoBound", ResourceType = typeof(ResManager))]
    NoBound = 8,
    [Display(Name = "TextLine1", ResourceType = typeof(ResManager))]
    TextLine1 = 9
}
