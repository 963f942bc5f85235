namespace TallaRen.Vesta.Common.Enums;

public enum ESlowComp
{

}
