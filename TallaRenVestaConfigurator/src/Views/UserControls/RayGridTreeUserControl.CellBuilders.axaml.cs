/*
 * Builds the cell editors and toolbar buttons for a grid/tree view of rows in code rather than
 * markup. Each factory returns a new control whose properties are bound to paths on its data
 * context. Toolbar buttons bind directly to item properties, while cell editors bind through
 * "Row." to the row object. The cell editors named "PART_Editor" share that name.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media.Immutable;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.UI.Converters;
using TallaRen.Vesta.Configurator.Controls.Editors;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.Grid;
using Eremex.AvaloniaUI.Controls.TreeList;
using System;

namespace TallaRen.Vesta.Configurator.Views.UserControls
{
    internal sealed partial class RayGridTreeUserControl : UserControl
    {
        /// <summary>
        /// Creates an instance of <see cref="RayGridTreeUserControl"/>.
        /// </summary>
        public RayGridTreeUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The '!' indexer turns each Binding into a binding on that property, so header, glyph,
        /// visibility, command and hot key all come from the button's data context.
        /// </summary>
        private static ToolbarButtonItem CreateToolbarButtonItem()
        {
            return new ToolbarButtonItem
            {
                [!ToolbarItem.HeaderProperty] = new Binding("HeaderName"),
                [!ToolbarItem.GlyphProperty] = new Binding("Glyph"),
                [!Visual.IsVisibleProperty] = new Binding("Visible"),
                [!ToolbarItem.CommandProperty] = new Binding("Command"),
                [!ToolbarItem.HotKeyProperty] = new Binding("KeyGesture")
            };
        }

        /// <summary>
        /// Each call builds a separate button with the same bindings, so the two buttons never
        /// share one instance.
        /// </summary>
        private static ToolbarButtonItem CreateSecondToolbarButtonItem() => CreateToolbarButtonItem();

        /// <summary>
        /// The editor cannot take focus, and its background comes from Row.SystemState, so that
        /// value has to work as a brush.
        /// </summary>
        private static TextEditor CreateSystemStateEditor()
        {
            return new TextEditor
            {
                Name = "PART_Editor",
                Focusable = false,
                [!Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty] = new Binding("Row.SystemState")
            };
        }

        /// <summary>
        /// Whether the editor is enabled depends on the row's device type, and it is shown only for
        /// entry devices. Both the shown text and each dropdown item go through EnumNameConverter.
        /// </summary>
        private static ComboBoxEditor CreateEntrySignalEditor()
        {
            return new ComboBoxEditor
            {
                Name = "PART_Editor",
                IsTextEditable = false,
                DisplayTextConverter = new EnumNameConverter(),
                [!InputElement.IsEnabledProperty] = new Binding("Row.DeviceType.EditEntrySignal"),
                [!Visual.IsVisibleProperty] = new Binding("Row.IsEntryDevice"),
                [!ComboBoxEditor.ItemsSourceProperty] = new Binding("Row.Signals"),
                ItemTemplate = new FuncDataTemplate<object>((_, _) => new TextBlock
                {
                    [!TextBlock.TextProperty] = new Binding { Converter = new EnumNameConverter() }
                })
            };
        }

        /// <summary>
        /// Both brushes use alpha 0, so the bar and its fill are invisible. Only the progress text
        /// shows the FullLinkZoneCount value.
        /// </summary>
        private static ProgressBar CreateZonesProgressBar()
        {
            return new ProgressBar
            {
                Background = new ImmutableSolidColorBrush(0x00FFFFFFu),
                Foreground = new ImmutableSolidColorBrush(0x00FFFFFFu),
                [!Avalonia.Controls.Primitives.RangeBase.ValueProperty] = new Binding("Row.FullLinkZoneCount"),
                [!Visual.IsVisibleProperty] = new Binding("Row.DoesParticipateInZones"),
                ShowProgressText = true,
                ProgressTextFormat = ResManager.ProgressBarZonesText
            };
        }

        private static ValidateTextEditor CreateNameEditor()
        {
            return new ValidateTextEditor
            {
                Name = "PART_Editor",
                ValidateFieldName = "Name",
                [!BaseEditor.EditorValueProperty] = new Binding("Row.Name"),
                [!Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty] = new Binding("Row.StatusElement")
            };
        }

        /// <summary>
        /// ElementName makes the address list come from the DataContext of the "RayGridView"
        /// element, not from the row. Every row's dropdown therefore draws on the same FreeAddress
        /// collection.
        /// </summary>
        private static ComboBoxEditor CreateAddressEditor()
        {
            return new ComboBoxEditor
            {
                Name = "PART_Editor",
                IsTextEditable = false,
                [!Visual.IsVisibleProperty] = new Binding("Row.IsEditAddress"),
                [!ComboBoxEditor.ItemsSourceProperty] = new Binding("DataContext.FreeAddress") { ElementName = "RayGridView" }
            };
        }
    }
}
