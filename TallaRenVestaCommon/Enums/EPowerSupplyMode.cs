namespace TallaRen.Vesta.Common.Enums;

public enum EPowerSupplyMode
{
    PS_Xbus = 0,
    PS_Result = 1,
    PS_485 = 2
}
