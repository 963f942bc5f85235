/*
 * Builds the controls for a group tree of devices: a toolbar button and the per-row cell content,
 * which is a text editor, two enum combo boxes, a grid combo box and a progress bar. Every binding
 * path is resolved against the data context the control receives, and the cell controls read their
 * data through its Row property. Build_3 and Build_5 each use a companion text builder as their
 * drop-down item template. Each call creates a new control and keeps no shared state.
 */
namespace TallaRen.Vesta.Configurator.Views.UserControls {
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Primitives;
    using Avalonia.Controls.Templates;
    using Avalonia.Data;
    using Avalonia.Input;
    using Avalonia.Media.Immutable;
    using TallaRen.Vesta.Common;
    using TallaRen.Vesta.Common.UI.Converters;
    using TallaRen.Vesta.Configurator.Controls.Editors;
    using Eremex.AvaloniaUI.Controls.Bars;
    using Eremex.AvaloniaUI.Controls.Editors;
    
    
    /// <summary>
    /// GroupTreeUserControl
    /// </summary>
    internal sealed partial class GroupTreeUserControl : UserControl {
        
        private partial class XamlClosure_27 {
            
            /// <summary>
            /// Header, glyph, visibility, command and hot key all come from the data context.
            /// Unlike the cell builders, this one takes no name scope and registers nothing.
            /// </summary>
            public static ToolbarButtonItem Build_1() {
                ToolbarButtonItem obj = new ToolbarButtonItem();
                obj.Bind(ToolbarItem.HeaderProperty, new Binding("HeaderName"));
                obj.Bind(ToolbarItem.GlyphProperty, new Binding("Glyph"));
                obj.Bind(Visual.IsVisibleProperty, new Binding("Visible"));
                obj.Bind(ToolbarItem.CommandProperty, new Binding("Command"));
                obj.Bind(ToolbarItem.HotKeyProperty, new Binding("KeyGesture"));
                return obj;
            }
            
            /// <summary>
            /// Registering under PART_Editor lets the enclosing template find the editor by name,
            /// so the assigned name and the registered string must stay identical. The background
            /// is bound to Row.SystemState, so that value has to end up as a brush.
            /// </summary>
            public static TextEditor Build_2(INameScope scope) {
                TextEditor obj = new TextEditor();
                obj.Name = "PART_Editor";
                scope.Register("PART_Editor", obj);
                obj.Focusable = false;
                obj.Bind(TemplatedControl.BackgroundProperty, new Binding("Row.SystemState"));
                return obj;
            }
            
            /// <summary>
            /// Shown only for entry devices and enabled only when the device type allows editing
            /// the entry type. Typing is off, so only listed entries can be picked.
            /// </summary>
            public static ComboBoxEditor Build_3(INameScope scope) {
                ComboBoxEditor obj = new ComboBoxEditor();
                obj.Name = "PART_Editor";
                scope.Register("PART_Editor", obj);
                obj.IsTextEditable = false;
                obj.Bind(InputElement.IsEnabledProperty, new Binding("Row.DeviceType.EditTypeEntry"));
                obj.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
                obj.DisplayTextConverter = new EnumNameConverter();
                obj.Bind(ComboBoxEditor.ItemsSourceProperty, new Binding("Row.TypeEntries"));
                // Each drop-down item gets a fresh TextBlock from Build_4, and the template
                // ignores both of its arguments.
                obj.ItemTemplate = new FuncDataTemplate<object>((_, _) => Build_4());
                return obj;
            }
            
            public static TextBlock Build_4() {
                TextBlock obj = new TextBlock();
                // A binding with no path binds to the item itself, so the enum value is shown
                // through the same converter as the selected text.
                obj.Bind(TextBlock.TextProperty, new Binding { Converter = new EnumNameConverter() });
                return obj;
            }
            
            /// <summary>
            /// Follows the same pattern as Build_3, but lists Row.Signals and is enabled by
            /// EditEntrySignal.
            /// </summary>
            public static ComboBoxEditor Build_5(INameScope scope) {
                ComboBoxEditor obj = new ComboBoxEditor();
                obj.Name = "PART_Editor";
                scope.Register("PART_Editor", obj);
                obj.IsTextEditable = false;
                obj.DisplayTextConverter = new EnumNameConverter();
                obj.Bind(InputElement.IsEnabledProperty, new Binding("Row.DeviceType.EditEntrySignal"));
                obj.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEntryDevice"));
                obj.Bind(ComboBoxEditor.ItemsSourceProperty, new Binding("Row.Signals"));
                obj.ItemTemplate = new FuncDataTemplate<object>((_, _) => Build_6());
                return obj;
            }
            
            public static TextBlock Build_6() {
                TextBlock obj = new TextBlock();
                obj.Bind(TextBlock.TextProperty, new Binding { Converter = new EnumNameConverter() });
                return obj;
            }
            
            /// <summary>
            /// Visible only for exit devices. The selected value is each item's ElementMode, while
            /// its Name is what gets displayed.
            /// </summary>
            public static GridComboBoxEditor Build_7(INameScope scope) {
                GridComboBoxEditor obj = new GridComboBoxEditor();
                obj.Name = "PART_Editor";
                scope.Register("PART_Editor", obj);
                obj.Bind(Visual.IsVisibleProperty, new Binding("Row.IsExitDevice"));
                obj.IsTextEditable = false;
                obj.ValueMember = "ElementMode";
                obj.DisplayMember = "Name";
                obj.Bind(GridComboBoxEditor.ItemsSourceProperty, new Binding("Row.ExitAlgorithmModeTypes"));
                obj.PopupWidth = 850d;
                // The popup gets the keyboardElementMode class so that styles aimed at that class
                // apply to it, and its width is fixed at 850 by PopupWidth above.
                GridComboBoxPopupControl popup = new GridComboBoxPopupControl();
                obj.PopupContent = popup;
                popup.Classes.Add("keyboardElementMode");
                return obj;
            }
            
            public static ProgressBar Build_8() {
                ProgressBar obj = new ProgressBar();
                obj.Background = new ImmutableSolidColorBrush(16777215u);
                obj.Foreground = new ImmutableSolidColorBrush(16777215u);
                // No Minimum or Maximum is set, so the zone count is measured against the
                // control's default range. The bar is visible only for rows that take part in
                // zones.
                obj.Bind(RangeBase.ValueProperty, new Binding("Row.FullLinkZoneCount"));
                obj.Bind(Visual.IsVisibleProperty, new Binding("Row.DoesParticipateInZones"));
                obj.ShowProgressText = true;
                obj.ProgressTextFormat = ResManager.ProgressBarZonesText;
                return obj;
            }
        }
    }
}
