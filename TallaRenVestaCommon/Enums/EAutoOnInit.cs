/*
 * Has one member, NoAutoOnInit, which is also the default value 0.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EAutoOnInit
{
    NoAutoOnInit = 0
}
