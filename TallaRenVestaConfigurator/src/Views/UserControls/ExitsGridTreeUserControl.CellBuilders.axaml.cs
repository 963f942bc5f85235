/*
 * Builds the editor controls for the cells of the exits grid, each bound through its data
 * context's Row to one exit's settings and its DeviceType, which decides whether a cell is visible
 * or editable. Every call returns a new control. Only the settings button also looks up named
 * elements of this control, so it must be built after the markup has loaded and the name scope
 * exists.
 */
using TallaRen.Vesta.Common.UI.Converters;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.Grid;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// Custom gridTree for Exits
/// </summary>
sealed partial class ExitsGridTreeUserControl : UserControl
{
	public ExitsGridTreeUserControl()
	{
		// Loads the markup, which creates the name scope and the named elements the settings
		// button's bindings look up.
		InitializeComponent();
	}

	private Control BuildExitSettingButton()
	{
		// Binding.NameScope takes a weak reference, so the "ExitGrid" and "AMKSettings" lookups
		// resolve in this control's scope without the bindings keeping it alive.
		var nameScope = new WeakReference<INameScope?>(NameScope.GetNameScope(this));
		// The button is shown only when both row flags are true, combined by BoolConverters.And.
		// The inner checkbox ignores hits and binds one-way, so it only shows
		// NoFailureIfZoneAlarm. A click runs the grid's EditExitSettingCommand with the
		// AMKSettings element as its parameter.
		return new Button
		{
			Classes = { "checkBoxButton" },
			[!Button.CommandProperty] = new Binding("DataContext.EditExitSettingCommand") { ElementName = "ExitGrid", NameScope = nameScope },
			[!Button.CommandParameterProperty] = new Binding { ElementName = "AMKSettings", NameScope = nameScope },
			[!Visual.IsVisibleProperty] = new MultiBinding
			{
				Converter = BoolConverters.And,
				Bindings =
				{
					new Binding("Row.VisibleExitDisableSettings"),
					new Binding("Row.DeviceType.VisibleNoFailureIfZoneAlarm")
				}
			},
			Content = new CheckEditor
			{
				IsHitTestVisible = false,
				[!CheckEditor.IsCheckedProperty] = new Binding("Row.NoFailureIfZoneAlarm")
				{
					Mode = BindingMode.OneWay,
					UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
				}
			}
		};
	}

	private Control BuildExitNoFault()
	{
		// Two-way binding that writes NoBadToZone back to the row on every toggle. It is hidden
		// when VisibleExitDisableSettings is false.
		return new CheckEditor()
		{
			[!CheckEditor.IsCheckedProperty] = new Binding("Row.NoBadToZone")
			{
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			},
			HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Center,
			[!Visual.IsVisibleProperty] = new Binding("Row.VisibleExitDisableSettings")
		};
	}

	private Control BuildExitAutoOff()
	{
		// Same pattern as the no-fault cell, bound to AutoOffIfBad.
		return new CheckEditor()
		{
			[!CheckEditor.IsCheckedProperty] = new Binding("Row.AutoOffIfBad")
			{
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			},
			HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Center,
			[!Visual.IsVisibleProperty] = new Binding("Row.VisibleExitDisableSettings")
		};
	}

	private Control BuildPassiveMode()
	{
		// Choices come from the device type's ExitModes. EnumNameConverter formats both the
		// selected text and each list item. The editor is visible only for exit devices, and
		// EditPassiveMode controls whether it can be changed.
		return new ComboBoxEditor
		{
			Name = "PART_Editor",
			[!BaseEditor.EditorValueProperty] = new Binding("Row.PassiveMode")
			{
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			},
			[!ComboBoxEditor.ItemsSourceProperty] = new Binding("Row.DeviceType.ExitModes"),
			HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Center,
			DisplayTextConverter = new EnumNameConverter(),
			[!Visual.IsVisibleProperty] = new Binding("Row.IsExitDevice"),
			[!InputElement.IsEnabledProperty] = new Binding("Row.DeviceType.EditPassiveMode"),
			ItemTemplate = new FuncDataTemplate<object>((_, _) => new TextBlock
			{
				[!TextBlock.TextProperty] = new Binding() { Converter = new EnumNameConverter() }
			})
		};
	}

	private Control BuildActiveMode()
	{
		// Mirrors the passive-mode editor, but binds ActiveMode and is enabled by EditActiveMode.
		return new ComboBoxEditor
		{
			Name = "PART_Editor",
			[!BaseEditor.EditorValueProperty] = new Binding("Row.ActiveMode")
			{
				Mode = BindingMode.TwoWay,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
			},
			[!ComboBoxEditor.ItemsSourceProperty] = new Binding("Row.DeviceType.ExitModes"),
			HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Center,
			DisplayTextConverter = new EnumNameConverter(),
			[!Visual.IsVisibleProperty] = new Binding("Row.IsExitDevice"),
			[!InputElement.IsEnabledProperty] = new Binding("Row.DeviceType.EditActiveMode"),
			ItemTemplate = new FuncDataTemplate<object>((_, _) => new TextBlock
			{
				[!TextBlock.TextProperty] = new Binding() { Converter = new EnumNameConverter() }
			})
		};
	}
}
