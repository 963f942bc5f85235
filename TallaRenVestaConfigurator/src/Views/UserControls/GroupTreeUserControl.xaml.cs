/*
 * Builds the controls that the group tree view's templates create on demand: a toolbar button
 * bound to a command item, several cell editors bound to a row's properties, and a drag preview
 * panel. Each factory returns a new control on every call and keeps no shared state. The editor
 * factories read the name scope from the service provider and register their editor as
 * "PART_Editor", so it can be found by that name within the scope. Binding paths are resolved
 * against whatever data context the control receives, so paths such as "Row.Name" expect that
 * context to expose a Row.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using TallaRen.Vesta.Configurator.Controls.Editors;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class GroupTreeUserControl : UserControl
{
    private partial class XamlClosure_27
    {
        /// <summary>
        /// Every visual and behavioural part of the button comes from the bound item, so one
        /// template serves each command entry, including its visibility and keyboard shortcut.
        /// </summary>
        public static object Build_9(IServiceProvider serviceProvider)
        {
            var toolbarButtonItem = new ToolbarButtonItem();
            toolbarButtonItem.Bind(ToolbarItem.HeaderProperty, new Binding("HeaderName"));
            toolbarButtonItem.Bind(ToolbarItem.GlyphProperty, new Binding("Glyph"));
            toolbarButtonItem.Bind(Visual.IsVisibleProperty, new Binding("Visible"));
            toolbarButtonItem.Bind(ToolbarItem.CommandProperty, new Binding("Command"));
            toolbarButtonItem.Bind(ToolbarItem.HotKeyProperty, new Binding("KeyGesture"));
            return toolbarButtonItem;
        }

        public static object Build_10(IServiceProvider serviceProvider)
        {
            // The scope is null when the provider is null or supplies no INameScope; registration
            // is then skipped and the editor is still returned.
            var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;
            var validateTextEditor = new ValidateTextEditor
            {
                Name = "PART_Editor",
                ValidateFieldName = "Name"
            };
            nameScope?.Register("PART_Editor", validateTextEditor);
            validateTextEditor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.Name"));
            // The background follows the row's StatusElement, so the row's status state colours
            // the name editor.
            validateTextEditor.Bind(TemplatedControl.BackgroundProperty, new Binding("Row.StatusElement"));
            return validateTextEditor;
        }

        public static object Build_11(IServiceProvider serviceProvider)
        {
            var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;
            var comboBoxEditor = new ComboBoxEditor { Name = "PART_Editor" };
            nameScope?.Register("PART_Editor", comboBoxEditor);
            comboBoxEditor.Bind(Visual.IsVisibleProperty, new Binding("Row.IsEditAddress"));
            // The ElementName lookup for "GroupGridView" uses the template's own name scope, and
            // its DataContext supplies the free addresses. The scope is held through a weak
            // reference, so the binding does not keep it alive.
            var itemsSourceBinding = new Binding("DataContext.FreeAddress") { ElementName = "GroupGridView" };
            if (nameScope != null)
                itemsSourceBinding.NameScope = new WeakReference<INameScope?>(nameScope);
            comboBoxEditor.Bind(ComboBoxEditor.ItemsSourceProperty, itemsSourceBinding);
            return comboBoxEditor;
        }

        public static object Build_12(IServiceProvider serviceProvider)
        {
            var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;
            var textEditor = new TextEditor { Name = "PART_Editor" };
            nameScope?.Register("PART_Editor", textEditor);
            // This editor has no value binding and only controls visibility: it is hidden while
            // the row has no Device.
            textEditor.Bind(Visual.IsVisibleProperty, new Binding("Row.Device") { Converter = ObjectConverters.IsNotNull });
            return textEditor;
        }

        public static object Build_13(IServiceProvider serviceProvider)
        {
            var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;
            var textEditor = new TextEditor { Name = "PART_Editor" };
            nameScope?.Register("PART_Editor", textEditor);
            // This editor follows the same visibility rule as the previous one and also shows the
            // device's loading text.
            textEditor.Bind(BaseEditor.EditorValueProperty, new Binding("Row.Device.TextForLoading"));
            textEditor.Bind(Visual.IsVisibleProperty, new Binding("Row.Device") { Converter = ObjectConverters.IsNotNull });
            return textEditor;
        }

        public static object Build_14(IServiceProvider serviceProvider)
        {
            var stackPanel = new StackPanel();
            // The whole drag preview is tinted by the bound Color.
            stackPanel.Bind(Panel.BackgroundProperty, new Binding("Color"));

            var dragNameText = new TextBlock
            {
                Padding = new Thickness(12, 5, 12, 5),
                FontWeight = FontWeight.Bold
            };
            dragNameText.Bind(TextBlock.TextProperty, new Binding("DragName"));
            stackPanel.Children.Add(dragNameText);

            var messageText = new TextBlock
            {
                FontWeight = FontWeight.Bold,
                Foreground = new ImmutableSolidColorBrush(0xFFFF8C00u),
                TextWrapping = TextWrapping.Wrap
            };
            messageText.Bind(TextBlock.TextProperty, new Binding("Message"));
            // The message line is hidden unless MessageVisible is true, so a drag that has no
            // message shows only the name.
            messageText.Bind(Visual.IsVisibleProperty, new Binding("MessageVisible"));
            stackPanel.Children.Add(messageText);

            return stackPanel;
        }
    }
}
