using TallaRen.Vesta.Common.UI.Converters;

namespace TallaRen.Vesta.Common.UI.Models;

/// <summary>
/// One row of a mode picker tree: a group header (a value of a *Group enum) or a mode value.
/// The lists are written header first, then the modes under it, so a mode's parent is the header
/// created last before it.
/// </summary>
public class ModeElementNode
{
    [ThreadStatic] private static string? lastHeaderId;

    public ModeElementNode(Enum value)
    {
        Id = $"{value.GetType().Name}.{value}";
        Name = EnumDisplayText.Get(value);
        IsRoot = value.GetType().Name.EndsWith("Group", StringComparison.Ordinal);
        if (IsRoot)
            lastHeaderId = Id;
        else
        {
            ElementMode = value;
            ParentId = lastHeaderId;
        }
    }

    public string Id { get; }
    public string? ParentId { get; }
    public string Name { get; }
    public bool IsRoot { get; }

    /// <summary>
    /// The mode the row stands for; null on a group header.
    /// </summary>
    public Enum? ElementMode { get; }

    public override string ToString() => Name;
}
