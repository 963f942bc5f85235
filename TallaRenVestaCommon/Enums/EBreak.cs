/*
 * Has no members, so its default value 0 has no name.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EBreak
{

}
