/*
 * Builds the groups screen in code as a two-column grid. The left column holds the devices toolbar
 * and devices tree. The right column holds the groups toolbar and groups tree, and the drag panel
 * spans both columns in the last row. ZoneScreenLayout supplies the toolbar, tree, column and
 * value-binding helpers that the rays screen also uses. Each cell gets a new name scope, either a
 * bare NameScope or one from CellScope, which registers the view under RootName.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Xaml.Interactivity;
using Eremex.AvaloniaUI.Controls.DataControl;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.UI.Behaviors;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// The groups screen's layout, which the first commit lost (only its cell builders remain): the
/// panels' devices with the drag copy on the left, the groups with their linked exits and the
/// screen's toolbar on the right, the drag panel below. Every cell comes from XamlClosure_27.
/// </summary>
internal sealed partial class GroupTreeUserControl
{
    /// <summary>
    /// Both the view's own scope and every cell scope register this name, so a name lookup from a
    /// cell finds the view.
    /// </summary>
    private const string RootName = "GroupGridView";

    /// <summary>
    /// The children are built between registering the view and completing the scope. Once Complete
    /// is called, no further name can be registered in it.
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = new NameScope();
        Name = RootName;
        nameScope.Register(RootName, this);

        var root = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*"), RowDefinitions = new RowDefinitions("Auto,*,Auto") };
        Content = root;

        var deviceToolbar = ZoneScreenLayout.Toolbar("DeviceMenuItems", () => XamlClosure_27.Build_1());
        root.Children.Add(deviceToolbar);

        var devices = ZoneScreenLayout.Tree("DeviceTreeList", "Devices", "ChildrenDevices", "SelectedDevice", "SelectedDevices", "DevicesGridUpdateService");
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.Type, "Name", _ =>
            ZoneScreenLayout.BindValue(XamlClosure_27.Build_2(new NameScope()), "Row.Name", BindingMode.OneWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.TypeEntry, "TypeEntry", _ =>
            ZoneScreenLayout.BindValue(XamlClosure_27.Build_3(new NameScope()), "Row.TypeEntry", BindingMode.TwoWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.TypeSignal, "TypeSignal", _ =>
            ZoneScreenLayout.BindValue(XamlClosure_27.Build_5(new NameScope()), "Row.TypeSignal", BindingMode.TwoWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.Algorithm, "Signal", _ =>
            ZoneScreenLayout.BindValue(XamlClosure_27.Build_7(new NameScope()), "Row.Signal", BindingMode.TwoWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.Zones, "FullLinkZoneCount", _ => XamlClosure_27.Build_8()));
        Grid.SetRow(devices, 1);
        root.Children.Add(devices);

        var groupToolbar = ZoneScreenLayout.Toolbar("MenuItems", () => (Control)XamlClosure_27.Build_9(CellScope()));
        Grid.SetColumn(groupToolbar, 1);
        root.Children.Add(groupToolbar);

        var groups = ZoneScreenLayout.Tree("GroupTreeList", "Elements", "Children", "SelectedElement", "SelectedElements", "GridUpdateService");
        groups.Columns.Add(ZoneScreenLayout.Column(ResManager.Name, "Name", _ => (Control)XamlClosure_27.Build_10(CellScope())));
        groups.Columns.Add(ZoneScreenLayout.Column(ResManager.Address, "AddressString", _ =>
            ZoneScreenLayout.BindValue((BaseEditor)XamlClosure_27.Build_11(CellScope()), "Row.Group.AddressString", BindingMode.TwoWay)));
        groups.Columns.Add(ZoneScreenLayout.Column(ResManager.Description, "Device.Description", _ =>
            ZoneScreenLayout.BindValue((BaseEditor)XamlClosure_27.Build_12(CellScope()), "Row.Device.Description.Abbreviation", BindingMode.OneWay)));
        groups.Columns.Add(ZoneScreenLayout.Column(ResManager.TextForLoading, "Device.TextForLoading", _ => (Control)XamlClosure_27.Build_13(CellScope())));
        Grid.SetRow(groups, 1);
        Grid.SetColumn(groups, 1);
        root.Children.Add(groups);

        var dragPanel = (Control)XamlClosure_27.Build_14(CellScope());
        Grid.SetRow(dragPanel, 2);
        Grid.SetColumnSpan(dragPanel, 2);
        root.Children.Add(dragPanel);

        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
    }

    /// <summary>
    /// What a loaded template hands its builders: a name scope of its own (each cell registers its
    /// PART_Editor) in which this view is found under its name (the address list binds to it).
    /// </summary>
    private IServiceProvider CellScope()
    {
        // A new scope for each call keeps each cell's PART_Editor apart from the others.
        var scope = new NameScope();
        scope.Register(RootName, this);
        return new ScopeProvider(scope);
    }

    private sealed class ScopeProvider(INameScope scope) : IServiceProvider
    {
        /// <summary>
        /// Only a request for INameScope is answered; any other service type gets null.
        /// </summary>
        public object? GetService(Type serviceType) => serviceType == typeof(INameScope) ? scope : null;
    }
}

/// <summary>
/// The pieces the groups and rays layouts share: a toolbar of menu items, a tree bound to the
/// screen's view model, a column with a cell builder.
/// </summary>
internal static class ZoneScreenLayout
{
    /// <summary>
    /// Builds one button for each item of the list at itemsPath. The item is not passed to
    /// buildButton, so the button sees it only as its data context.
    /// </summary>
    public static ItemsControl Toolbar(string itemsPath, System.Func<Control> buildButton)
    {
        var toolbar = new ItemsControl
        {
            ItemsPanel = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 }),
            ItemTemplate = new FuncDataTemplate<Models.MenuItem>((_, _) => buildButton()),
            Margin = new Thickness(4)
        };
        // The path is resolved against the toolbar's data context, which it inherits from the
        // view.
        toolbar.Bind(ItemsControl.ItemsSourceProperty, new Binding(itemsPath));
        return toolbar;
    }

    /// <summary>
    /// Children are read from childrenField, and every node starts expanded. Rows can be
    /// multi-selected and filtered in the auto filter row.
    /// </summary>
    public static TreeListControl Tree(string name, string itemsPath, string childrenField, string focusedPath, string selectedPath, string servicePath)
    {
        var tree = new TreeListControl
        {
            Name = name,
            AutoGenerateColumns = false,
            ChildrenFieldName = childrenField,
            SelectionMode = RowSelectionMode.Multiple,
            ShowAutoFilterRow = true,
            AutoExpandAllNodes = true
        };
        tree.Bind(DataControlBase.ItemsSourceProperty, new Binding(itemsPath));
        // TwoWay, so the focus and the selection go both ways: from the grid to the view model and
        // from the view model to the grid.
        tree.Bind(DataControlBase.FocusedItemProperty, new Binding(focusedPath) { Mode = BindingMode.TwoWay });
        tree.Bind(DataControlBase.SelectedItemsProperty, new Binding(selectedPath) { Mode = BindingMode.TwoWay });
        var behavior = new TreeListControlBehavior();
        // The behavior is not in the visual tree, so the tree is passed as the anchor that its
        // binding resolves against.
        behavior.Bind(TreeListControlBehavior.ServiceProperty, new Binding(servicePath), tree);
        Interaction.GetBehaviors(tree).Add(behavior);
        return tree;
    }

    /// <summary>
    /// Every column takes an equal star share of the width. The cell template ignores the name
    /// scope it is handed.
    /// </summary>
    public static TreeListColumn Column(object header, string fieldName, System.Func<object?, Control> buildCell) => new()
    {
        Header = header,
        FieldName = fieldName,
        Width = new GridLength(1, GridUnitType.Star),
        CellTemplate = new FuncDataTemplate<object>((data, _) => buildCell(data))
    };

    public static T BindValue<T>(T editor, string path, BindingMode mode) where T : BaseEditor
    {
        editor.Bind(BaseEditor.EditorValueProperty, new Binding(path) { Mode = mode, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        return editor;
    }
}
