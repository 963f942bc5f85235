namespace TallaRen.Vesta.Common.Enums;

public enum EPooNetMode
{
    Absent = 0
}
