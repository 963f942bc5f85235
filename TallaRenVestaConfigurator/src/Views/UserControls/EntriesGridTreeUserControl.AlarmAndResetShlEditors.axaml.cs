/*
 * Builds in code the cell editors for two grid columns: a drop-down whose text can't be typed,
 * which picks an alarm value from the row's Alarms list and shows each value through an enum-name
 * converter, and a right-aligned check box for the reset flag. Both editors register as
 * "PART_Editor" in the given name scope and bind two-way under the "Row" path, writing back on
 * each change, and their visibility follows the row's device type.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using TallaRen.Vesta.Common.UI.Converters;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Views.UserControls
{
    internal sealed partial class EntriesGridTreeUserControl
    {
        private static Control BuildAlarmEditor(object? item, INameScope nameScope)
        {
            var editor = new ComboBoxEditor
            {
                Name = "PART_Editor",
                IsTextEditable = false,
                DisplayTextConverter = new EnumNameConverter(),
                ItemTemplate = new FuncDataTemplate<object>(BuildAlarmItem)
            };
            // When nameScope is null, registration is skipped and the editor can't be found by
            // name.
            nameScope?.Register("PART_Editor", editor);
            // Lets the tooltip still show while the EditDeviceAlarm binding has disabled the
            // editor.
            ToolTip.SetShowOnDisabled(editor, true);

            editor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.EAlarm")
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            editor.Bind(InputElement.IsEnabledProperty, new Binding("Row.EditDeviceAlarm"));
            editor.Bind(Avalonia.Visual.IsVisibleProperty, new Binding("Row.DeviceType.VisibleEditAlarm"));
            editor.Bind(ComboBoxEditor.ItemsSourceProperty, new Binding("Row.Alarms"));
            return editor;
        }

        private static Control BuildAlarmItem(object? item, INameScope nameScope)
        {
            var textBlock = new TextBlock();
            // A Binding with no path binds to the item itself, so each list entry's text is the
            // converter's result for the whole item.
            textBlock.Bind(TextBlock.TextProperty, new Binding
            {
                Converter = new EnumNameConverter()
            });
            return textBlock;
        }

        private static Control BuildResetShlEditor(object? item, INameScope nameScope)
        {
            var editor = new CheckEditor
            {
                Name = "PART_Editor",
                HorizontalAlignment = HorizontalAlignment.Right
            };
            nameScope?.Register("PART_Editor", editor);

            // PropertyChanged pushes each toggle to EnableResetShl at once, not when focus leaves
            // the editor.
            editor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.EnableResetShl")
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            editor.Bind(Avalonia.Visual.IsVisibleProperty, new Binding("Row.DeviceType.VisibleResetShl"));
            return editor;
        }
    }
}
