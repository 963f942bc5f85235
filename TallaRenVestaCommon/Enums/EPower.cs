namespace TallaRen.Vesta.Common.Enums;

public enum EPower
{
    Zero = 0,
    Ones = 1
}
