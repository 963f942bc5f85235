// Stand-in for the Eremex Avalonia control suite (not served by any registry): the tree list with its columns.
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Eremex.AvaloniaUI.Controls.TreeList;

public class TreeListControl : TreeListControlBase
{
    public TreeListControl()
    {
        Columns.CollectionChanged += OnColumnCollectionChanged;
    }

    public ObservableCollection<TreeListColumn> Columns { get; } = [];

    protected override IList<TreeListColumn> ColumnList => Columns;

    private void OnColumnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var column in e.OldItems?.OfType<TreeListColumn>() ?? [])
        {
            column.Changed -= OnColumnChanged;
            column.SortChanged -= OnColumnSortChanged;
            LogicalChildren.Remove(column);
        }
        foreach (var column in e.NewItems?.OfType<TreeListColumn>() ?? [])
        {
            column.Changed += OnColumnChanged;
            column.SortChanged += OnColumnSortChanged;
            if (!LogicalChildren.Contains(column))
                LogicalChildren.Add(column);
        }
        OnColumnsChanged();
    }

    private void OnColumnChanged(object? sender, EventArgs e) => OnColumnsChanged();

    private void OnColumnSortChanged(object? sender, EventArgs e) => OnSortChanged();
}
