namespace TallaRen.Vesta.Common.Enums;

public enum EStateBlocked
{
    All = 0,
    Blocked = 1,
    Disabled = 2,
    Enabled = 3
}
