/*
 * Supplies the cell builders of the entries tree grid. Each builder makes a new editor, most of
 * them in a new NameScope of their own. Some builders bind the editor's value to a "Row."-prefixed
 * path through BindValue. The delay and flag cells pass the cell data to a template's Build
 * method. The alarm and reset cells go through BuildAlarmEditor and BuildResetShlEditor.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// The cell builders that InitializeComponent (.Layout) names: each cell gets its own name scope
/// and the editor of the builders in .EntryTemplates/.SettingCellTemplates/.AlarmAndResetShlEditors.
/// An editor that binds no value of its own is bound to its column's field, as the grid binds a
/// template's PART_Editor.
/// </summary>
internal sealed partial class EntriesGridTreeUserControl
{
    /// <summary>
    /// The menu item is not passed on, so every item gets the same kind of toolbar button.
    /// </summary>
    private static Control BuildMenuItem(Models.MenuItem item) => EntryTemplates.CreateToolbarButton();

    /// <summary>
    /// OneWay: the cell shows Row.Name, but an edit made in it is never written back.
    /// </summary>
    private static Control BuildNameCell(object data) =>
        BindValue(EntryTemplates.CreateSystemStateEditor(new NameScope()), "Row.Name", BindingMode.OneWay);

    private static Control BuildDescriptionCell(object data) => EntryTemplates.CreateAbbreviationEditor(new NameScope());

    /// <summary>
    /// TwoWay: a pick in the cell writes Row.TypeEntry, and a change to Row.TypeEntry updates the
    /// cell.
    /// </summary>
    private static Control BuildTypeEntryCell(object data) =>
        BindValue(EntryTemplates.CreateTypeEntryEditor(new NameScope()), "Row.TypeEntry", BindingMode.TwoWay);

    private static Control BuildTypeSignalCell(object data) =>
        BindValue(EntryTemplates.CreateSignalEditor(new NameScope()), "Row.TypeSignal", BindingMode.TwoWay);

    private static Control BuildAlarmDelayCell(object data) => EntryTemplates.CreateAlarmDelayEditor(new NameScope());

    private static Control BuildAlarmOffDelayCell(object data) => AlarmOffDelayCellTemplate.Build(data)!;

    private static Control BuildFailureDelayCell(object data) => FailureDelayCellTemplate.Build(data)!;

    private static Control BuildFailureOffDelayCell(object data) => FailureOffDelayCellTemplate.Build(data)!;

    private static Control BuildNoAnswerDelayCell(object data) => NoAnswerDelayCellTemplate.Build(data)!;

    private static Control BuildEnableAlarmAfterBadCell(object data) => EnableAlarmAfterBadCellTemplate.Build(data)!;

    private static Control BuildEnableAutoRearmCell(object data) => EnableAutoRearmCellTemplate.Build(data)!;

    private static Control BuildInvertAlarmCell(object data) => InvertAlarmCellTemplate.Build(data)!;

    private static Control BuildBreakCell(object data) => BreakCellTemplate.Build(data)!;

    private static Control BuildShortCell(object data) => ShortCellTemplate.Build(data)!;

    /// <summary>
    /// Each cell gets a fresh scope because every alarm editor registers under the same name,
    /// PART_Editor. One shared scope would then hold that name twice.
    /// </summary>
    private static Control BuildAlarmCell(object data) => BuildAlarmEditor(data, new NameScope());

    private static Control BuildEnableResetShlCell(object data) => BuildResetShlEditor(data, new NameScope());

    /// <summary>
    /// Returns the editor it was given, keeping its concrete type, so a builder can wrap its
    /// creation in one expression.
    /// </summary>
    private static T BindValue<T>(T editor, string path, BindingMode mode) where T : BaseEditor
    {
        // With PropertyChanged, a TwoWay binding writes every value change to the source at once.
        // A OneWay binding never writes back, so the trigger does nothing there.
        editor.Bind(BaseEditor.EditorValueProperty, new Binding(path) { Mode = mode, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        return editor;
    }
}
