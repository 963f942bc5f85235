// Stand-in for the Eremex Avalonia control suite (not served by any registry): the row and cell controls of the tree list.
using Avalonia.Controls;

namespace Eremex.AvaloniaUI.Controls.TreeList.Visuals;

/// <summary>
/// A row of the tree list. Its DataContext is the row item, so row styles bind the item's members.
/// </summary>
public class TreeListRowControl : ListBoxItem
{
    public TreeListRowControl() => BaseTheme.Use(this, typeof(ListBoxItem));

    public TreeListNode? Node { get; internal set; }
}

/// <summary>
/// A cell of the tree list. Its DataContext is a TreeListCellData, so cell styles and templates
/// bind Row (the row item) and Value.
/// </summary>
public class TreeListCellControl : ContentControl
{
    public TreeListCellControl() => BaseTheme.Use(this, typeof(ContentControl));
}

/// <summary>The DataContext of a cell.</summary>
public sealed class TreeListCellData(TreeListNode node, TreeListColumn column)
{
    public TreeListNode Node { get; } = node;
    public TreeListColumn Column { get; } = column;
    public object Row => Node.Content;
    public object? Value => DataControl.FieldAccess.GetValue(Node.Content, Column.FieldName);
}
