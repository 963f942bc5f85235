namespace TallaRen.Vesta.Common.Enums;

public enum EPerformanceMode
{
    Sens = 0,
    NotSens = 1
}
