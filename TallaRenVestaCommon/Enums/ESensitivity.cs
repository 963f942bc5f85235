namespace TallaRen.Vesta.Common.Enums;

public enum ESensitivity
{

}
