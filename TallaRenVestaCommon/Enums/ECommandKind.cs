namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Where the command help lists a command: actions, or queries (long operations, forms and
/// system requests are listed with the queries).
/// </summary>
public enum ECommandKind
{
    Action = 0,
    Query = 1,
    LongOperation = Query,
    Form = Query,
    System = Query
}
