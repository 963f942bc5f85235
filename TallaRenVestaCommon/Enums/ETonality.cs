namespace TallaRen.Vesta.Common.Enums;

public enum ETonality
{
    No = 0
}
