/*
 * Builds the keyboard-element editor window in code: a tab control with LED and key tabs, above an
 * Apply button. BuildLayout sets the window's fixed properties and asks CreateLedsTab and
 * CreateKeysTab for the two tabs. Each tab is a grid filled by small factory methods: a mode row,
 * min/max number ranges and multi-select element pickers. Most values and visibility flags bind by
 * path to the data context, and AnyEquals turns an enum property into show/hide conditions. The
 * window object itself is the source for the Apply command parameter and the popup filter
 * commands.
 */
using System;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Controls.Editors;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Eremex.AvaloniaUI.Controls;
using Eremex.AvaloniaUI.Controls.Common;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Views.Windows;

internal sealed partial class EditKeyboardElementWindow : MxWindow
{
    /// <summary>
    /// Used both as the window's Name and as the key under which the window is registered in its
    /// name scope.
    /// </summary>
    private const string WindowName = "EditKeyboard";
    /// <summary>
    /// Name of the item field that the multi-select popups use for their check-box column; ray and
    /// group pickers use this one, entry and exit pickers use the next one.
    /// </summary>
    private const string ZoneCheckBoxField = "IsNoFakeAndNoPanelZone";
    private const string DeviceCheckBoxField = "IsNoFakeAndNoPanelDevice";
    /// <summary>
    /// Style class put on the mode-selector popups so styles can target them.
    /// </summary>
    private const string ElementModeClass = "keyboardElementMode";

    /// <summary>
    /// Fixes the window at 700x400, stops resizing and keeps it out of the taskbar before building
    /// content.
    /// </summary>
    private static void BuildLayout(IServiceProvider serviceProvider, EditKeyboardElementWindow window)
    {
        window.Height = 400;
        window.Width = 700;
        window.ShowInTaskbar = false;
        window.CanResize = false;
        window.Name = WindowName;
        window.Title = ResManager.EditKeyboardElement;

        // The scope is filled now but attached to the window and completed only after Content is
        // set, so the whole tree exists when the scope is finished.
        var nameScope = new NameScope();
        nameScope.Register(WindowName, window);

        // Row 0 is the star row of the outer grid, so the tabs take all height left over after the
        // Apply button's Auto row.
        var tabControl = new MxTabControl();
        Grid.SetRow(tabControl, 0);
        tabControl.Items.Add(CreateLedsTab(serviceProvider, window));
        tabControl.Items.Add(CreateKeysTab(serviceProvider, window));

        var applyButton = new Button
        {
            Width = 300,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Content = ResManager.Apply,
            Margin = new Thickness(10, 10, 10, 10)
        };
        Grid.SetRow(applyButton, 1);
        // ApplyCommand is looked up on the data context.
        applyButton.Bind(Button.CommandProperty, new Binding("ApplyCommand"));
        // A binding with a Source and no path yields the source itself, so the command receives
        // the window as its parameter.
        applyButton.Bind(Button.CommandParameterProperty, new Binding { Source = window });

        window.Content = new Grid
        {
            RowDefinitions = new RowDefinitions("*,Auto"),
            Children = { tabControl, applyButton }
        };

        NameScope.SetNameScope(window, nameScope);
        nameScope.Complete();
    }

    /// <summary>
    /// The LED colour picker shows only while LedMode is Color, ColorBlink or ColorFastBlink.
    /// </summary>
    private static MxTabItem CreateLedsTab(IServiceProvider serviceProvider, EditKeyboardElementWindow window)
    {
        var colorPanel = CreateCaptionedPanel(ResManager.LedColor, CreateEnumEditor(serviceProvider, "LedColor", typeof(ELedColor)));
        colorPanel.Bind(Visual.IsVisibleProperty, AnyEquals("LedMode", ELedMode.Color, ELedMode.ColorBlink, ELedMode.ColorFastBlink));

        var modePanel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Orientation = Orientation.Horizontal,
            Children =
            {
                CreateCaptionedPanel(ResManager.Mode, CreateModeEditor("LedMode", "Keyboard.LedModeTypes", 800)),
                colorPanel
            }
        };

        // Rows are: 0 mode, 1 entry number range, 2 ray or entry picker, 3 exit number range, 4
        // group or exit picker. The two pickers placed in the same row are shown for disjoint
        // ESwitchElementLed values, so at most one of them is visible per row. For example,
        // RayAndGroup shows both the ray and group pickers, and Entry shows only the entry picker.
        var grid = CreateTabGrid();
        grid.Children.Add(modePanel);
        grid.Children.Add(CreateNumberRange(1, "EntryLedVisible", "EntryLedCaption", "MinLedNum", "MaxLedNum", "MaxLed"));
        // The ray picker gets no filter command, so its popup keeps its default filtering.
        grid.Children.Add(CreateElementSelector(2, AnyEquals("ESwitchElementLed", EKeyboardSwitchElement.RayAndGroup, EKeyboardSwitchElement.Ray),
            ResManager.EditRangeRay, "RayLedElement", "Rays", ZoneCheckBoxField, null, window));
        // Both LED entry and exit pickers list items from Devices, each with its own filter
        // command.
        grid.Children.Add(CreateElementSelector(2, AnyEquals("ESwitchElementLed", EKeyboardSwitchElement.EntryAndExit, EKeyboardSwitchElement.Entry),
            ResManager.EditRangeEntry, "EntriesLedElement", "Devices", DeviceCheckBoxField, "DataContext.EntryLedNodeFilterCommand", window));
        grid.Children.Add(CreateNumberRange(3, "ExitLedVisible", "ExitLedCaption", "MinLedNum2", "MaxLedNum2", "MaxLed"));
        grid.Children.Add(CreateElementSelector(4, AnyEquals("ESwitchElementLed", EKeyboardSwitchElement.RayAndGroup, EKeyboardSwitchElement.Group),
            ResManager.EditRangeGroup, "GroupLedElement", "Groups", ZoneCheckBoxField, "DataContext.GroupLedNodeFilterCommand", window));
        grid.Children.Add(CreateElementSelector(4, AnyEquals("ESwitchElementLed", EKeyboardSwitchElement.EntryAndExit, EKeyboardSwitchElement.Exit),
            ResManager.EditRangeExit, "ExitLedElement", "Devices", DeviceCheckBoxField, "DataContext.ExitLedNodeFilterCommand", window));

        return new MxTabItem { Header = ResManager.Leds, Content = grid };
    }

    /// <summary>
    /// Same structure as the LED tab, driven by ESwitchElementKey and the key properties. Entry and
    /// exit pickers here list Entries and Exits and have no filter command.
    /// </summary>
    private static MxTabItem CreateKeysTab(IServiceProvider serviceProvider, EditKeyboardElementWindow window)
    {
        var actionPanel = CreateCaptionedPanel(ResManager.Action, CreateModeEditor("KeyAction", "Keyboard.KeyModeTypes", 850));
        // Hides the action picker while KeyAccess equals None.
        actionPanel.Bind(Visual.IsVisibleProperty, new Binding("KeyAccess") { Converter = ObjectConverters.NotEqual, ConverterParameter = EKeyAccess.None });

        var modePanel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Orientation = Orientation.Horizontal,
            Children =
            {
                CreateCaptionedPanel(ResManager.AccessButton, CreateEnumEditor(serviceProvider, "KeyAccess", typeof(EKeyAccess))),
                actionPanel
            }
        };

        var grid = CreateTabGrid();
        grid.Children.Add(modePanel);
        grid.Children.Add(CreateNumberRange(1, "EntryKeyVisible", "EntryKeyCaption", "MinKeyNum", "MaxKeyNum", "MaxKey"));
        grid.Children.Add(CreateElementSelector(2, AnyEquals("ESwitchElementKey", EKeyboardSwitchElement.RayAndGroup, EKeyboardSwitchElement.Ray),
            ResManager.EditRangeRay, "RayKeyElement", "Rays", ZoneCheckBoxField, null, window));
        grid.Children.Add(CreateElementSelector(2, AnyEquals("ESwitchElementKey", EKeyboardSwitchElement.EntryAndExit, EKeyboardSwitchElement.Entry),
            ResManager.EditRangeEntry, "EntriesKeyElement", "Entries", DeviceCheckBoxField, null, window));
        grid.Children.Add(CreateNumberRange(3, "ExitKeyVisible", "ExitKeyCaption", "MinKeyNum2", "MaxKeyNum2", "MaxKey"));
        grid.Children.Add(CreateElementSelector(4, AnyEquals("ESwitchElementKey", EKeyboardSwitchElement.RayAndGroup, EKeyboardSwitchElement.Group),
            ResManager.EditRangeGroup, "GroupKeyElement", "Groups", ZoneCheckBoxField, "DataContext.GroupKeyNodeFilterCommand", window));
        grid.Children.Add(CreateElementSelector(4, AnyEquals("ESwitchElementKey", EKeyboardSwitchElement.EntryAndExit, EKeyboardSwitchElement.Exit),
            ResManager.EditRangeExit, "ExitKeyElement", "Exits", DeviceCheckBoxField, null, window));

        var tab = new MxTabItem { Header = ResManager.Keys, Content = grid };
        // The whole keys tab is hidden when the keyboard's device type is LedIndicator.
        tab.Bind(Visual.IsVisibleProperty, new Binding("Keyboard.Device.Type") { Converter = ObjectConverters.NotEqual, ConverterParameter = EDeviceType.LedIndicator });
        return tab;
    }

    /// <summary>
    /// Seven Auto rows, each sized to its content; a hidden row takes no height.
    /// </summary>
    private static Grid CreateTabGrid() => new() { RowDefinitions = new RowDefinitions("Auto,Auto,Auto,Auto,Auto,Auto,Auto") };

    private static StackPanel CreateCaptionedPanel(string caption, Control editor) =>
        new() { Margin = new Thickness(10, 0, 10, 0), Children = { new Label { Content = caption }, editor } };

    /// <summary>
    /// Centres one grid row and binds its visibility to the given binding.
    /// </summary>
    private static StackPanel CreateRow(int row, IBinding visibility)
    {
        var panel = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center };
        Grid.SetRow(panel, row);
        panel.Bind(Visual.IsVisibleProperty, visibility);
        return panel;
    }

    /// <summary>
    /// PropertyChanged pushes every edit to the source at once, not when focus leaves. Default mode
    /// leaves the direction to the target property.
    /// </summary>
    private static Binding PropertyChangedBinding(string path, BindingMode mode = BindingMode.Default) =>
        new(path) { Mode = mode, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };

    /// <summary>
    /// Builds one Equal binding per value and ORs them. AnyEquals("LedMode", Color, ColorBlink,
    /// ColorFastBlink) is true when LedMode is ColorBlink, because the second child is true.
    /// </summary>
    private static MultiBinding AnyEquals(string path, params object[] values)
    {
        var multiBinding = new MultiBinding { Converter = BoolConverters.Or };
        foreach (var value in values)
            multiBinding.Bindings.Add(new Binding(path) { Converter = ObjectConverters.Equal, ConverterParameter = value });
        return multiBinding;
    }

    /// <summary>
    /// Items come from the EnumItemsSource markup extension, evaluated with the window's service
    /// provider. Text editing is off, so only listed enum values can be chosen.
    /// </summary>
    private static ComboBoxEditor CreateEnumEditor(IServiceProvider serviceProvider, string valuePath, Type enumType)
    {
        var editor = new ComboBoxEditor { Width = 200, IsTextEditable = false };
        editor.Bind(BaseEditor.EditorValueProperty, PropertyChangedBinding(valuePath));
        editor.SetValue(ComboBoxEditor.ItemsSourceProperty, new EnumItemsSource { EnumType = enumType }.ProvideValue(serviceProvider));
        return editor;
    }

    /// <summary>
    /// Rows show their Name and write their ElementMode into the bound value. The items list is
    /// bound by path, and the clear button sits in the editor box, so the value can be set back to
    /// null.
    /// </summary>
    private static GridComboBoxEditor CreateModeEditor(string valuePath, string itemsSourcePath, double popupWidth)
    {
        var editor = new GridComboBoxEditor
        {
            Width = 200,
            IsTextEditable = false,
            ValueMember = "ElementMode",
            DisplayMember = "Name",
            NullValueButtonPosition = ComponentPlacement.EditorBox,
            PopupWidth = popupWidth,
            PopupContent = new GridComboBoxPopupControl { Classes = { ElementModeClass } }
        };
        editor.Bind(BaseEditor.EditorValueProperty, PropertyChangedBinding(valuePath));
        editor.Bind(GridComboBoxEditor.ItemsSourceProperty, new Binding(itemsSourcePath));
        return editor;
    }

    /// <summary>
    /// Two spin editors for a lower and upper bound. Both are capped by the same maximum property
    /// and both write back two-way.
    /// </summary>
    private static StackPanel CreateNumberRange(int row, string visiblePath, string captionPath, string minPath, string maxPath, string maximumPath)
    {
        var caption = new Label();
        caption.Bind(ContentControl.ContentProperty, new Binding(captionPath));

        // The lower bound can never go below 1.
        var minEditor = new SpinEditor { Minimum = 1, Width = 200, Margin = new Thickness(5, 0, 5, 0) };
        minEditor.Bind(BaseEditor.EditorValueProperty, PropertyChangedBinding(minPath, BindingMode.TwoWay));
        minEditor.Bind(SpinEditor.MaximumProperty, new Binding(maximumPath));

        var maxEditor = new SpinEditor { Width = 200, Margin = new Thickness(5, 0, 5, 0) };
        maxEditor.Bind(BaseEditor.EditorValueProperty, PropertyChangedBinding(maxPath, BindingMode.TwoWay));
        // The upper editor's Minimum follows the current lower value. If MinLedNum is 5, the max
        // editor cannot go below 5, so a range can never be inverted from the UI.
        maxEditor.Bind(SpinEditor.MinimumProperty, PropertyChangedBinding(minPath));
        maxEditor.Bind(SpinEditor.MaximumProperty, new Binding(maximumPath));

        var panel = CreateRow(row, new Binding(visiblePath));
        panel.Children.Add(caption);
        panel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { minEditor, maxEditor } });
        return panel;
    }

    /// <summary>
    /// A multi-select picker whose popup marks chosen items with check boxes. Items are labelled by
    /// AddressString and the selection is written straight back to the view-model list.
    /// </summary>
    private static StackPanel CreateElementSelector(int row, IBinding visibility, string caption, string selectedItemsPath, string itemsSourcePath,
        string checkBoxFieldName, string? filterCommandPath, EditKeyboardElementWindow window)
    {
        var popup = new GridComboBoxPopupControl { SelectionMode = ItemSelectionMode.Multiple, CheckBoxFieldName = checkBoxFieldName };
        // The filter binding uses the window as Source with a DataContext path, so it finds the
        // command on whatever data context the window has at that moment.
        if (filterCommandPath != null)
            popup.Bind(GridComboBoxPopupControl.CustomFilterCommandProperty, new Binding(filterCommandPath) { Source = window });

        var editor = new GridComboBoxEditor
        {
            SelectionMode = ItemSelectionMode.Multiple,
            DisplayMember = "AddressString",
            IsTextEditable = false,
            PopupMaxWidth = 600,
            NullValueButtonPosition = ComponentPlacement.EditorBox,
            PopupContent = popup
        };
        // Two-way, so the view model's selection list is both shown in the picker and updated from
        // it.
        editor.Bind(GridComboBoxEditor.SelectedItemsProperty, PropertyChangedBinding(selectedItemsPath, BindingMode.TwoWay));
        editor.Bind(GridComboBoxEditor.ItemsSourceProperty, new Binding(itemsSourcePath));

        // The caption sits above the editor in the centred row panel.
        var panel = CreateRow(row, visibility);
        panel.Children.Add(new Label { Content = caption });
        panel.Children.Add(editor);
        return panel;
    }
}
