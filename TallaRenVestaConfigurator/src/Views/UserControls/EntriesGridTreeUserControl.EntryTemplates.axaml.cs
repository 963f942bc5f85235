/*
 * Builds in code the Avalonia controls that an entries grid uses as a toolbar button, cell editors
 * and combo item visuals. Each editor factory creates its control, names it "PART_Editor",
 * registers that name in the scope it is given, and binds its properties to paths under "Row" on
 * the cell's data context. The two combo editors draw their items through the matching text
 * factory, and EnumNameConverter turns enum values into display text.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using TallaRen.Vesta.Common.UI.Converters;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Views.UserControls
{
    internal sealed partial class EntriesGridTreeUserControl : UserControl
    {
        private partial class EntryTemplates
        {
            /// <summary>
            /// Binds header, glyph, visibility, command and hot key to the HeaderName, Glyph,
            /// Visible, Command and KeyGesture properties of the button's own data item.
            /// </summary>
            public static ToolbarButtonItem CreateToolbarButton()
            {
                var item = new ToolbarButtonItem();
                item.Bind(ToolbarItem.HeaderProperty, new Binding("HeaderName"));
                item.Bind(ToolbarItem.GlyphProperty, new Binding("Glyph"));
                item.Bind(Visual.IsVisibleProperty, new Binding("Visible"));
                item.Bind(ToolbarItem.CommandProperty, new Binding("Command"));
                item.Bind(ToolbarItem.HotKeyProperty, new Binding("KeyGesture"));
                return item;
            }

            public static TextEditor CreateSystemStateEditor(INameScope nameScope)
            {
                var editor = new TextEditor { Name = "PART_Editor" };
                // The registered name must match Name so the template can look the editor up as
                // PART_Editor; Avalonia's NameScope rejects a second, different control under a
                // name it already holds.
                nameScope.Register("PART_Editor", editor);
                editor.Focusable = false;
                // The cell cannot take keyboard focus and only shows Row.SystemState as its
                // background, so that value must be usable as a brush.
                editor.Bind(TemplatedControl.BackgroundProperty, new Binding("Row.SystemState")
                {
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
                return editor;
            }

            public static TextEditor CreateAbbreviationEditor(INameScope nameScope)
            {
                var editor = new TextEditor { Name = "PART_Editor" };
                nameScope.Register("PART_Editor", editor);
                editor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.Description.Abbreviation"));
                return editor;
            }

            public static ComboBoxEditor CreateTypeEntryEditor(INameScope nameScope)
            {
                var editor = new ComboBoxEditor { Name = "PART_Editor" };
                nameScope.Register("PART_Editor", editor);
                editor.IsTextEditable = false;
                // Keeps the tooltip showing when EditTypeEntry disables the editor.
                ToolTip.SetShowOnDisabled(editor, true);
                editor.Bind(InputElement.IsEnabledProperty, new Binding("Row.DeviceType.EditTypeEntry"));
                editor.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
                // The selected value's text goes through the same converter as the dropdown items,
                // so closed and open states read alike.
                editor.SetValue(BaseEditor.DisplayTextConverterProperty, new EnumNameConverter());
                editor.Bind(ComboBoxEditor.ItemsSourceProperty, new Binding("Row.TypeEntries"));
                // The template ignores its arguments and builds a fresh TextBlock per item; the
                // item itself arrives as the TextBlock's data context.
                editor.ItemTemplate = new FuncDataTemplate<object>((value, scope) => CreateTypeEntryText());
                return editor;
            }

            public static TextBlock CreateTypeEntryText()
            {
                var textBlock = new TextBlock();
                // A binding with no path targets the whole data context, here the item value,
                // which the converter turns into its name.
                textBlock.Bind(TextBlock.TextProperty, new Binding { Converter = new EnumNameConverter() });
                return textBlock;
            }

            public static ComboBoxEditor CreateSignalEditor(INameScope nameScope)
            {
                var editor = new ComboBoxEditor { Name = "PART_Editor" };
                nameScope.Register("PART_Editor", editor);
                editor.IsTextEditable = false;
                // Keeps the tooltip showing when EditEntrySignal disables the editor.
                ToolTip.SetShowOnDisabled(editor, true);
                editor.SetValue(BaseEditor.DisplayTextConverterProperty, new EnumNameConverter());
                editor.Bind(InputElement.IsEnabledProperty, new Binding("Row.DeviceType.EditEntrySignal"));
                editor.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
                editor.Bind(ComboBoxEditor.ItemsSourceProperty, new Binding("Row.Signals"));
                // Signals use the same per-item TextBlock scheme as type entries.
                editor.ItemTemplate = new FuncDataTemplate<object>((value, scope) => CreateSignalText());
                return editor;
            }

            public static TextBlock CreateSignalText()
            {
                var textBlock = new TextBlock();
                textBlock.Bind(TextBlock.TextProperty, new Binding { Converter = new EnumNameConverter() });
                return textBlock;
            }

            public static SpinEditor CreateAlarmDelayEditor(INameScope nameScope)
            {
                var editor = new SpinEditor { Name = "PART_Editor" };
                nameScope.Register("PART_Editor", editor);
                // Two-way with PropertyChanged writes each spin step or edit back to
                // Row.AlarmDelay at once, not only when focus leaves.
                editor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.AlarmDelay")
                {
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                });
                // Limits the spinner to 0–255, the range of an unsigned byte.
                editor.Minimum = 0m;
                editor.Maximum = 255m;
                // Like both combo editors, it is hidden for rows where IsEntryDevice is false.
                editor.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
                return editor;
            }
        }
    }
}
