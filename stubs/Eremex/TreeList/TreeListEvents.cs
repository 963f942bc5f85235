// Stand-in for the Eremex Avalonia control suite (not served by any registry): tree list enums and event arguments.
namespace Eremex.AvaloniaUI.Controls.TreeList;

/// <summary>How the built-in filter treats the parents and children of matching nodes.</summary>
public enum FilterMode { Standard, ParentBranch, Extended }

/// <summary>Raised for each pair of sibling nodes while a column with SortMode.Custom sorts.</summary>
public class TreeListCustomColumnSortEventArgs : EventArgs
{
    public TreeListCustomColumnSortEventArgs(TreeListColumn column, TreeListNode node1, TreeListNode node2, object? value1, object? value2)
    {
        Column = column;
        Node1 = node1;
        Node2 = node2;
        Value1 = value1;
        Value2 = value2;
    }

    public TreeListColumn Column { get; }
    public TreeListNode Node1 { get; }
    public TreeListNode Node2 { get; }
    public object? Value1 { get; }
    public object? Value2 { get; }

    /// <summary>Negative when Node1 goes first, positive when Node2 does.</summary>
    public int Result { get; set; }
}

/// <summary>Raised for each node while the filter runs; Visible holds the built-in result.</summary>
public class TreeListCustomNodeFilterEventArgs : EventArgs
{
    public TreeListCustomNodeFilterEventArgs(TreeListNode node, bool visible)
    {
        Node = node;
        Visible = visible;
    }

    public TreeListNode Node { get; }
    public bool Visible { get; set; }

    /// <summary>True when the handler's Visible is final.</summary>
    public bool Accept { get; set; }
}

/// <summary>Raised when nodes are added to or removed from the tree.</summary>
public class TreeListNodeChangedEventArgs : EventArgs
{
    public TreeListNodeChangedEventArgs(TreeListNode node, bool added)
    {
        Node = node;
        Added = added;
    }

    public TreeListNode Node { get; }
    public bool Added { get; }
}

/// <summary>Raised before an edited cell value is written to the row; Cancel keeps the old value.</summary>
public class CellValueChangingEventArgs : EventArgs
{
    public CellValueChangingEventArgs(TreeListNode node, TreeListColumn column, object? oldValue, object? newValue)
    {
        Node = node;
        Column = column;
        OldValue = oldValue;
        NewValue = newValue;
    }

    public TreeListNode Node { get; }
    public object Item => Node.Item;
    public TreeListColumn Column { get; }
    public string? FieldName => Column.FieldName;
    public object? OldValue { get; }
    public object? NewValue { get; set; }
    public bool Cancel { get; set; }
}

/// <summary>Raised after an edited cell value is written to the row.</summary>
public class CellValueChangedEventArgs : EventArgs
{
    public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object? oldValue, object? value)
    {
        Node = node;
        Column = column;
        OldValue = oldValue;
        Value = value;
    }

    public TreeListNode Node { get; }
    public object Item => Node.Item;
    public TreeListColumn Column { get; }
    public string? FieldName => Column.FieldName;
    public object? OldValue { get; }
    public object? Value { get; }
}

/// <summary>Chooses the image shown before a node (ShowNodeImages).</summary>
public interface ITreeListNodeImageSelector
{
    Avalonia.Media.IImage? SelectImage(TreeListNode node);
}
