using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Metadata;
using Eremex.AvaloniaUI.Controls.TreeList.Visuals;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Services.Selectors;

/// <summary>
/// The cell template of an exit's failure flag: an AMK module's flags are set in its extra
/// settings window (ButtonCheckEditorTemplate, a button that opens it), any other exit's flag is
/// checked in the cell (CheckEditorTemplate). A row that is not an exit (a panel) has no flag.
/// </summary>
public sealed class CheckBoxExitDeviceTemplateSelector : IDataTemplate
{
    public const string CheckEditorTemplate = nameof(CheckEditorTemplate);
    public const string ButtonCheckEditorTemplate = nameof(ButtonCheckEditorTemplate);

    [Content]
    public Dictionary<string, IDataTemplate> Templates { get; } = new();

    public static string SelectKey(object? row) => row is AMKDevice ? ButtonCheckEditorTemplate : CheckEditorTemplate;

    public Control? Build(object? param)
    {
        var row = param is TreeListCellData cell ? cell.Row : param;
        return row is ExitDevice && Templates.TryGetValue(SelectKey(row), out var template) ? template.Build(param) : null;
    }

    public bool Match(object? data) => true;
}
