using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Converters;
using TallaRen.Vesta.Configurator.Services.Selectors;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// The cells that ExitsGridTreeUserControl.axaml leaves as empty templates: the templates of
/// .CellTemplates (the view's resources) and the builders of .CellBuilders where they have them,
/// plain editors bound to the column's field elsewhere.
/// </summary>
internal sealed partial class ExitsGridTreeUserControl
{
    protected override void OnInitialized()
    {
        base.OnInitialized();
        foreach (var column in DeviceTreeList.Columns)
        {
            switch (column.CellTemplate)
            {
                case CheckBoxExitDeviceTemplateSelector selector:
                    FillFailureFlagTemplates(selector, column.FieldName!);
                    break;
                case DataTemplate { Content: null }:
                    column.CellTemplate = BuildCellTemplate(column.FieldName!);
                    break;
            }
        }
    }

    private IDataTemplate? BuildCellTemplate(string fieldName) => fieldName switch
    {
        "Name" => Cell(_ => Text("Row.Name")),
        "Description" => Cell(_ => Text("Row.Description.Abbreviation")),
        "Signal" => Cell(_ => EnumEditor("Row.Signal", Enum.GetValues<EExitTypeSignal>())),
        "ActiveTime" or "StartStage" or "NoAnswerDelay" or "FailureDelay" => Cell(_ => DelayEditor("Row." + fieldName)),
        "FailureOffDelay" => (IDataTemplate?)this.FindResource("FailureOffDelayEditorTemplate"),
        "NoBadToZone" => Cell(_ => BuildExitNoFault()),
        "AutoOffIfBad" => Cell(_ => BuildExitAutoOff()),
        "PassiveMode" => Cell(_ => BuildPassiveMode()),
        "ActiveMode" => Cell(_ => BuildActiveMode()),
        _ => null
    };

    /// <summary>
    /// An AMK module's flag is a button opening its extra settings; another exit's flag is checked
    /// in the cell. The templates are the view's resources (ExitsGridTreeUserControl.CellTemplates.axaml); the
    /// zone alarm flag has no button template there, so its button is BuildExitSettingButton (.CellBuilders).
    /// </summary>
    private void FillFailureFlagTemplates(CheckBoxExitDeviceTemplateSelector selector, string fieldName)
    {
        selector.Templates[CheckBoxExitDeviceTemplateSelector.CheckEditorTemplate] = (IDataTemplate)this.FindResource(fieldName + "EditorTemplate")!;
        selector.Templates[CheckBoxExitDeviceTemplateSelector.ButtonCheckEditorTemplate] =
            this.FindResource(fieldName + "ButtonTemplate") as IDataTemplate ?? Cell(_ => BuildExitSettingButton());
    }

    private static IDataTemplate Cell(Func<object?, Control> build) => new FuncDataTemplate<object>((data, _) => build(data));

    private static TextBlock Text(string path) => new()
    {
        VerticalAlignment = VerticalAlignment.Center,
        [!TextBlock.TextProperty] = new Binding(path)
    };

    private static ComboBoxEditor EnumEditor(string path, Array values) => new()
    {
        Name = "PART_Editor",
        IsTextEditable = false,
        ItemsSource = values,
        DisplayTextConverter = new EnumNameConverter(),
        [!BaseEditor.EditorValueProperty] = new Binding(path) { Mode = BindingMode.TwoWay },
        [!IsVisibleProperty] = new Binding("Row.IsExitDevice")
    };

    private static SpinEditor DelayEditor(string path) => new()
    {
        Name = "PART_Editor",
        Minimum = 0,
        Maximum = 255,
        [!BaseEditor.EditorValueProperty] = new Binding(path) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged },
        [!IsVisibleProperty] = new Binding("Row.IsExitDevice")
    };
}
