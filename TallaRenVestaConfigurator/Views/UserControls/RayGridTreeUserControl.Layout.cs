/*
 * Builds the rays screen in code with the same grid and ZoneScreenLayout helpers as the groups
 * screen. Its address and algorithm editors are created inline and shown only for rows that have a
 * Ray.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Eremex.AvaloniaUI.Controls.Editors;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Converters;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// The rays screen's layout, which the first commit lost (only its cell builders remain): the
/// panels' devices with the drag copy on the left (the second toolbar), the rays with their
/// linked devices and the screen's toolbar on the right, the drag message below.
/// </summary>
internal sealed partial class RayGridTreeUserControl
{
    private const string RootName = "RayGridView";

    private void InitializeComponent()
    {
        var nameScope = new NameScope();
        Name = RootName;
        nameScope.Register(RootName, this);

        var root = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*"), RowDefinitions = new RowDefinitions("Auto,*,Auto") };
        Content = root;

        root.Children.Add(ZoneScreenLayout.Toolbar("DeviceMenuItems", CreateSecondToolbarButtonItem));

        var devices = ZoneScreenLayout.Tree("DeviceTreeList", "Devices", "ChildrenDevices", "SelectedDevice", "SelectedDevices", "DevicesGridUpdateService");
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.Type, "Name", _ =>
            ZoneScreenLayout.BindValue(CreateSystemStateEditor(), "Row.Name", BindingMode.OneWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.TypeSignal, "TypeSignal", _ =>
            ZoneScreenLayout.BindValue(CreateEntrySignalEditor(), "Row.TypeSignal", BindingMode.TwoWay)));
        devices.Columns.Add(ZoneScreenLayout.Column(ResManager.Zones, "FullLinkZoneCount", _ => CreateZonesProgressBar()));
        Grid.SetRow(devices, 1);
        root.Children.Add(devices);

        var rayToolbar = ZoneScreenLayout.Toolbar("MenuItems", CreateToolbarButtonItem);
        Grid.SetColumn(rayToolbar, 1);
        root.Children.Add(rayToolbar);

        var rays = ZoneScreenLayout.Tree("RayTreeList", "Elements", "Children", "SelectedElement", "SelectedElements", "GridUpdateService");
        rays.Columns.Add(ZoneScreenLayout.Column(ResManager.Name, "Name", _ => CreateNameEditor()));
        // CreateAddressEditor (.CellBuilders) binds its list by ElementName, which needs the name scope of a
        // loaded template; from code the same editor takes the list from this view's DataContext.
        rays.Columns.Add(ZoneScreenLayout.Column(ResManager.Address, "AddressString", _ => new ComboBoxEditor
        {
            Name = "PART_Editor",
            IsTextEditable = false,
            [!BaseEditor.EditorValueProperty] = new Binding("Row.Ray.AddressString") { Mode = BindingMode.TwoWay },
            [!ComboBoxEditor.ItemsSourceProperty] = new Binding("DataContext.FreeAddress") { Source = this },
            [!IsVisibleProperty] = new Binding("Row.Ray") { Converter = Avalonia.Data.Converters.ObjectConverters.IsNotNull }
        }));
        rays.Columns.Add(ZoneScreenLayout.Column(ResManager.Algorithm, "Ray.Algorithm", _ => new ComboBoxEditor
        {
            Name = "PART_Editor",
            IsTextEditable = false,
            ItemsSource = Enum.GetValues<EAlgorithm>(),
            DisplayTextConverter = new EnumNameConverter(),
            [!BaseEditor.EditorValueProperty] = new Binding("Row.Ray.Algorithm") { Mode = BindingMode.TwoWay },
            [!IsVisibleProperty] = new Binding("Row.Ray") { Converter = Avalonia.Data.Converters.ObjectConverters.IsNotNull }
        }));
        Grid.SetRow(rays, 1);
        Grid.SetColumn(rays, 1);
        root.Children.Add(rays);

        var message = new TextBlock { Margin = new Thickness(8, 4), TextWrapping = Avalonia.Media.TextWrapping.Wrap };
        message.Bind(TextBlock.TextProperty, new Binding("Message"));
        message.Bind(IsVisibleProperty, new Binding("MessageVisible"));
        Grid.SetRow(message, 2);
        Grid.SetColumnSpan(message, 2);
        root.Children.Add(message);

        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
    }
}
