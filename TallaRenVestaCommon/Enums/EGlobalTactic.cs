/*
 * Two values; the Cyrillic-named member is 0, so None (1) is not the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EGlobalTactic
{
    Отображается_На_ППКП = 0,
    None = 1
}
