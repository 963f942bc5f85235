// Stand-in for the Eremex Avalonia control suite (not served by any registry): a node of the tree list.
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Eremex.AvaloniaUI.Controls.TreeList;

/// <summary>
/// One row of a TreeListControl: wraps an item of the ItemsSource, knows its parent and children.
/// </summary>
public class TreeListNode : ObservableObject
{
    private bool isExpanded;
    private bool isVisible = true;

    public TreeListNode(object content, TreeListNode? parent = null)
    {
        Content = content;
        Parent = parent;
        Level = parent is null ? 0 : parent.Level + 1;
    }

    /// <summary>The item of the ItemsSource that this node shows.</summary>
    public object Content { get; }

    /// <summary>Same as Content.</summary>
    public object Item => Content;

    /// <summary>Same as Content; cell templates bind Row.Field.</summary>
    public object Row => Content;

    public TreeListNode? Parent { get; }

    public int Level { get; }

    public ObservableCollection<TreeListNode> Children { get; } = [];

    public bool HasChildren => Children.Count > 0;

    public bool IsExpanded
    {
        get => isExpanded;
        set => SetProperty(ref isExpanded, value);
    }

    /// <summary>Whether the node passes the filter.</summary>
    public bool IsVisible
    {
        get => isVisible;
        set => SetProperty(ref isVisible, value);
    }

    public IEnumerable<TreeListNode> Descendants()
    {
        foreach (var child in Children)
        {
            yield return child;
            foreach (var d in child.Descendants())
                yield return d;
        }
    }
}
