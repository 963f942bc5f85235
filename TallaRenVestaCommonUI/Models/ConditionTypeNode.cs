using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Converters;

namespace TallaRen.Vesta.Common.UI.Models;

/// <summary>
/// One row of the condition type picker: a group header (EConditionGroup) or a condition type.
/// The tables list a header, then the types under it, so a type's parent is the header created
/// last before it.
/// </summary>
public class ConditionTypeNode
{
    [ThreadStatic] private static string? lastHeaderId;

    public ConditionTypeNode(EConditionGroup group)
    {
        Id = $"{nameof(EConditionGroup)}.{group}";
        Name = EnumDisplayText.Get(group);
        IsRoot = true;
        lastHeaderId = Id;
    }

    public ConditionTypeNode(EConditionType conditionType)
        : this(conditionType, EnumDisplayText.Get(conditionType))
    {
    }

    public ConditionTypeNode(EConditionType conditionType, string name)
    {
        Id = $"{nameof(EConditionType)}.{conditionType}";
        Name = name;
        ConditionType = conditionType;
        ParentId = lastHeaderId;
    }

    public string Id { get; }
    public string? ParentId { get; }
    public string Name { get; }
    public bool IsRoot { get; }
    public EConditionType? ConditionType { get; }

    public override string ToString() => Name;
}
