namespace TallaRen.Vesta.Common.Enums;

public enum EStateWhileReask
{
    Alarm = 0,
    Attention = 1
}
