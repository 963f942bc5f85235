/*
 * Its single member has value 0, the default of any field of this type.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EKeepMsg
{
    До_сброса_пользователем = 0
}
