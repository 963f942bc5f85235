/*
 * Builds the cell templates for the settings columns of the entries grid tree. Each static
 * template creates one editor for a cell, registers it in the cell's name scope under a fixed part
 * name, and binds its value two-way to a path that starts at "Row" on the cell's data context.
 * Delay columns get spin editors limited to 0–255 and shown only for entry devices. Flag columns
 * get centered check editors, and enum columns get read-only combo boxes, each shown according to
 * a flag on the row or its device type.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.VisualTree;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Entities;
using TallaRen.Vesta.Configurator.ViewModels;
using Eremex.AvaloniaUI.Controls.Common;
using Eremex.AvaloniaUI.Controls.Editors;
namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class EntriesGridTreeUserControl : UserControl
{
    /// <summary>
    /// Every editor gets this same name. FuncDataTemplate passes a new name scope each time it
    /// builds a cell, so the repeated registration does not clash.
    /// </summary>
    private const string EditorPartName = "PART_Editor";

    private static readonly IDataTemplate AlarmOffDelayCellTemplate =
        new FuncDataTemplate<object>((_, scope) => CreateDelayEditor(scope, "Row.AlarmOffDelay"));

    /// <summary>
    /// Each template differs from its neighbours only in the value path and, for flags and enums,
    /// the visibility path.
    /// </summary>
    private static readonly IDataTemplate FailureDelayCellTemplate =
        new FuncDataTemplate<object>((_, scope) => CreateDelayEditor(scope, "Row.FailureDelay"));

    private static readonly IDataTemplate FailureOffDelayCellTemplate =
        new FuncDataTemplate<object>((_, scope) => CreateDelayEditor(scope, "Row.FailureOffDelay"));

    private static readonly IDataTemplate NoAnswerDelayCellTemplate =
        new FuncDataTemplate<object>((_, scope) => CreateDelayEditor(scope, "Row.NoAnswerDelay"));

    private static readonly IDataTemplate EnableAlarmAfterBadCellTemplate =
        new FuncDataTemplate<object>((_, scope) =>
            CreateCheckEditor(scope, "Row.EnableAlarmAfterBad", "Row.DeviceType.VisibleAlarmAfterBad"));

    private static readonly IDataTemplate EnableAutoRearmCellTemplate =
        new FuncDataTemplate<object>((_, scope) =>
            CreateCheckEditor(scope, "Row.EnableAutoRearm", "Row.VisibleAutoRearm"));

    private static readonly IDataTemplate InvertAlarmCellTemplate =
        new FuncDataTemplate<object>((_, scope) =>
            CreateCheckEditor(scope, "Row.InvertAlarm", "Row.DeviceType.VisibleInvertAlarm"));

    private static readonly IDataTemplate BreakCellTemplate =
        new FuncDataTemplate<object>((_, scope) =>
            CreateEnumEditor(scope, "Row.EBreak", typeof(EBreak), "Row.DeviceType.VisibleDeviceBreak"));

    private static readonly IDataTemplate ShortCellTemplate =
        new FuncDataTemplate<object>((_, scope) =>
            CreateEnumEditor(scope, "Row.EShort", typeof(EShort), "Row.DeviceType.VisibleDeviceShort"));

    /// <summary>
    /// Sets the name and registers the editor so it can be found by part name. It returns the same
    /// instance so callers can keep configuring it.
    /// </summary>
    private static T RegisterEditor<T>(T editor, INameScope scope) where T : Control
    {
        editor.Name = EditorPartName;
        scope.Register(EditorPartName, editor);
        return editor;
    }

    /// <summary>
    /// PropertyChanged writes each edit back to the row as it happens, rather than when focus
    /// leaves the editor.
    /// </summary>
    private static Binding CreateValueBinding(string path) =>
        new(path) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };

    private static SpinEditor CreateDelayEditor(INameScope scope, string valuePath)
    {
        var editor = RegisterEditor(new SpinEditor(), scope);
        editor.Bind(BaseEditor.EditorValueProperty, CreateValueBinding(valuePath));
        editor.Minimum = 0;
        editor.Maximum = 255;
        // Delay editors all share this one visibility path.
        editor.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
        return editor;
    }

    private static CheckEditor CreateCheckEditor(INameScope scope, string valuePath, string visibilityPath)
    {
        var editor = RegisterEditor(new CheckEditor(), scope);
        editor.Bind(BaseEditor.EditorValueProperty, CreateValueBinding(valuePath));
        editor.Bind(Visual.IsVisibleProperty, new Binding(visibilityPath));
        editor.HorizontalAlignment = HorizontalAlignment.Center;
        return editor;
    }

    private static ComboBoxEditor CreateEnumEditor(INameScope scope, string valuePath, Type enumType, string visibilityPath)
    {
        var editor = RegisterEditor(new ComboBoxEditor(), scope);
        // The user can only pick listed values and cannot type free text.
        editor.IsTextEditable = false;
        editor.Bind(BaseEditor.EditorValueProperty, CreateValueBinding(valuePath));
        // Calls the markup extension directly, outside XAML, with no service provider. The item
        // list is built from the given enum type.
        editor.SetValue(ComboBoxEditor.ItemsSourceProperty, new EnumItemsSource { EnumType = enumType }.ProvideValue(null!));
        editor.Bind(Visual.IsVisibleProperty, new Binding(visibilityPath));
        return editor;
    }
}
