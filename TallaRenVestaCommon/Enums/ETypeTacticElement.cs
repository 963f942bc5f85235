namespace TallaRen.Vesta.Common.Enums;

public enum ETypeTacticElement
{
    Tactic = 0,
    LogicalElement = 1
}
