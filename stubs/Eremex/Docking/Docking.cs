// Stand-in for the Eremex Avalonia control suite (not served by any registry): the docking layout, on Avalonia panels.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Metadata;

namespace Eremex.AvaloniaUI.Controls.Docking;

/// <summary>
/// A pane with a header bar over its content. The header's buttons close the pane (AllowClose)
/// and fold its content away (AllowMinimize). Content that a view draws past the pane's edge
/// (the scripts screen's turned captions) is not cut off.
/// </summary>
public class DockPane : HeaderedContentControl
{
    public static readonly StyledProperty<bool> AllowCloseProperty =
        AvaloniaProperty.Register<DockPane, bool>(nameof(AllowClose), true);
    public static readonly StyledProperty<bool> AllowMaximizeProperty =
        AvaloniaProperty.Register<DockPane, bool>(nameof(AllowMaximize), true);
    public static readonly StyledProperty<bool> AllowMinimizeProperty =
        AvaloniaProperty.Register<DockPane, bool>(nameof(AllowMinimize), true);
    public static readonly StyledProperty<bool> IsMinimizedProperty =
        AvaloniaProperty.Register<DockPane, bool>(nameof(IsMinimized));
    public static readonly StyledProperty<GridLength> DockWidthProperty =
        AvaloniaProperty.Register<DockPane, GridLength>(nameof(DockWidth), new GridLength(1, GridUnitType.Star));
    public static readonly StyledProperty<GridLength> DockHeightProperty =
        AvaloniaProperty.Register<DockPane, GridLength>(nameof(DockHeight), new GridLength(1, GridUnitType.Star));

    public bool AllowClose { get => GetValue(AllowCloseProperty); set => SetValue(AllowCloseProperty, value); }
    public bool AllowMaximize { get => GetValue(AllowMaximizeProperty); set => SetValue(AllowMaximizeProperty, value); }
    public bool AllowMinimize { get => GetValue(AllowMinimizeProperty); set => SetValue(AllowMinimizeProperty, value); }
    public bool IsMinimized { get => GetValue(IsMinimizedProperty); set => SetValue(IsMinimizedProperty, value); }
    public GridLength DockWidth { get => GetValue(DockWidthProperty); set => SetValue(DockWidthProperty, value); }
    public GridLength DockHeight { get => GetValue(DockHeightProperty); set => SetValue(DockHeightProperty, value); }

    public DockPane()
    {
        ClipToBounds = false;
        Template = new FuncControlTemplate<DockPane>((pane, _) => pane.BuildVisual());
    }

    protected virtual bool ShowHeader => true;

    private ContentPresenter? contentPresenter;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsMinimizedProperty && contentPresenter is not null)
            contentPresenter.IsVisible = !IsMinimized;
    }

    private Control BuildVisual()
    {
        var content = new ContentPresenter
        {
            Name = "PART_ContentPresenter",
            [!ContentPresenter.ContentProperty] = this[!ContentProperty],
            [!ContentPresenter.ContentTemplateProperty] = this[!ContentTemplateProperty],
            IsVisible = !IsMinimized
        };
        contentPresenter = content;
        if (!ShowHeader)
            return content;
        var minimize = new Button { Content = "_", Padding = new Thickness(4, 0), [!IsVisibleProperty] = this[!AllowMinimizeProperty] };
        minimize.Click += (_, _) => IsMinimized = !IsMinimized;
        var close = new Button { Content = "×", Padding = new Thickness(4, 0), [!IsVisibleProperty] = this[!AllowCloseProperty] };
        close.Click += (_, _) => IsVisible = false;
        var header = new DockPanel { Background = Brushes.LightGray };
        DockPanel.SetDock(close, Dock.Right);
        DockPanel.SetDock(minimize, Dock.Right);
        header.Children.Add(close);
        header.Children.Add(minimize);
        header.Children.Add(new ContentPresenter { [!ContentPresenter.ContentProperty] = this[!HeaderProperty], Margin = new Thickness(6, 2), VerticalAlignment = VerticalAlignment.Center });
        var panel = new DockPanel();
        DockPanel.SetDock(header, Dock.Top);
        panel.Children.Add(header);
        panel.Children.Add(content);
        return panel;
    }
}

/// <summary>The document area: a pane without a header bar.</summary>
public class DocumentPane : DockPane
{
    protected override bool ShowHeader => false;
}

/// <summary>
/// Lays out its items in a row (Orientation.Horizontal, sized by their DockWidth) or a column
/// (Vertical, sized by DockHeight), with splitters between them, drawn under the items.
/// </summary>
public class DockGroup : Avalonia.Controls.Grid
{
    public static readonly StyledProperty<Orientation> OrientationProperty =
        AvaloniaProperty.Register<DockGroup, Orientation>(nameof(Orientation), Orientation.Horizontal);
    public static readonly StyledProperty<GridLength> DockWidthProperty =
        AvaloniaProperty.Register<DockGroup, GridLength>(nameof(DockWidth), new GridLength(1, GridUnitType.Star));
    public static readonly StyledProperty<GridLength> DockHeightProperty =
        AvaloniaProperty.Register<DockGroup, GridLength>(nameof(DockHeight), new GridLength(1, GridUnitType.Star));
    public static readonly StyledProperty<IBrush?> BorderBrushProperty =
        Border.BorderBrushProperty.AddOwner<DockGroup>();

    public Orientation Orientation { get => GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    public GridLength DockWidth { get => GetValue(DockWidthProperty); set => SetValue(DockWidthProperty, value); }
    public GridLength DockHeight { get => GetValue(DockHeightProperty); set => SetValue(DockHeightProperty, value); }
    public IBrush? BorderBrush { get => GetValue(BorderBrushProperty); set => SetValue(BorderBrushProperty, value); }

    /// <summary>The panes and groups of this group.</summary>
    public Avalonia.Controls.Controls Items => Children;

    private bool arranging;

    public DockGroup()
    {
        Children.CollectionChanged += (_, _) => Arrange();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == OrientationProperty)
            Arrange();
    }

    private void Arrange()
    {
        if (arranging)
            return;
        arranging = true;
        try
        {
            foreach (var splitter in Children.OfType<GridSplitter>().ToList())
                Children.Remove(splitter);
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            var items = Children.ToList();
            for (var i = 0; i < items.Count; i++)
            {
                var size = Orientation == Orientation.Vertical ? SizeOf(items[i], true) : SizeOf(items[i], false);
                if (i > 0)
                {
                    // Under the panes, so that what a pane draws past its edge stays visible.
                    var splitter = new GridSplitter { Background = BorderBrush ?? Brushes.Gray, ZIndex = -1 };
                    if (Orientation == Orientation.Vertical)
                    {
                        RowDefinitions.Add(new RowDefinition(4, GridUnitType.Pixel));
                        SetRow(splitter, RowDefinitions.Count - 1);
                    }
                    else
                    {
                        ColumnDefinitions.Add(new ColumnDefinition(4, GridUnitType.Pixel));
                        SetColumn(splitter, ColumnDefinitions.Count - 1);
                    }
                    Children.Add(splitter);
                }
                if (Orientation == Orientation.Vertical)
                {
                    RowDefinitions.Add(new RowDefinition(size));
                    SetRow(items[i], RowDefinitions.Count - 1);
                }
                else
                {
                    ColumnDefinitions.Add(new ColumnDefinition(size));
                    SetColumn(items[i], ColumnDefinitions.Count - 1);
                }
            }
        }
        finally
        {
            arranging = false;
        }
    }

    private static GridLength SizeOf(Control item, bool height) => item switch
    {
        DockPane pane => height ? pane.DockHeight : pane.DockWidth,
        DockGroup group => height ? group.DockHeight : group.DockWidth,
        _ => new GridLength(1, GridUnitType.Star)
    };
}

/// <summary>
/// Panes kept at one edge of the dock manager (Dock), folded until their header is clicked.
/// </summary>
public class AutoHideGroup : StackPanel
{
    public static readonly StyledProperty<Dock> DockProperty =
        AvaloniaProperty.Register<AutoHideGroup, Dock>(nameof(Dock), Avalonia.Controls.Dock.Left);
    public static readonly StyledProperty<GridLength> DockHeightProperty =
        AvaloniaProperty.Register<AutoHideGroup, GridLength>(nameof(DockHeight), GridLength.Auto);

    public Dock Dock { get => GetValue(DockProperty); set => SetValue(DockProperty, value); }
    public GridLength DockHeight { get => GetValue(DockHeightProperty); set => SetValue(DockHeightProperty, value); }

    public Avalonia.Controls.Controls Items => Children;

    public AutoHideGroup()
    {
        Children.CollectionChanged += (_, e) =>
        {
            foreach (var pane in e.NewItems?.OfType<DockPane>() ?? [])
                pane.IsMinimized = true;
        };
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == DockProperty)
        {
            DockPanel.SetDock(this, Dock);
            Orientation = Dock is Avalonia.Controls.Dock.Left or Avalonia.Controls.Dock.Right ? Orientation.Horizontal : Orientation.Vertical;
        }
        else if (change.Property == DockHeightProperty && DockHeight.IsAbsolute)
            MaxHeight = DockHeight.Value;
    }
}

/// <summary>Lays out its auto-hide groups at their edges and the Root group in the rest.</summary>
public class DockManager : ContentControl
{
    public static readonly StyledProperty<DockGroup?> RootProperty =
        AvaloniaProperty.Register<DockManager, DockGroup?>(nameof(Root));

    public DockGroup? Root { get => GetValue(RootProperty); set => SetValue(RootProperty, value); }

    public ObservableCollection<AutoHideGroup> AutoHideGroups { get; } = [];

    private readonly DockPanel layout = new() { LastChildFill = true };

    public DockManager()
    {
        BaseTheme.Use(this, typeof(ContentControl));
        Content = layout;
        AutoHideGroups.CollectionChanged += (_, _) => Rebuild();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == RootProperty)
            Rebuild();
    }

    private void Rebuild()
    {
        layout.Children.Clear();
        foreach (var group in AutoHideGroups)
        {
            DockPanel.SetDock(group, group.Dock);
            layout.Children.Add(group);
        }
        if (Root is not null)
            layout.Children.Add(Root);
    }
}
