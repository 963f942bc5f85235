using System;
using System.ComponentModel;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using DevExpress.XtraEditors.DXErrorProvider;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList.Visuals;
using TallaRen.Vesta.Vesta.DB.Entities.Base;

namespace TallaRen.Vesta.Configurator.Controls.Editors;

/// <summary>
/// A text editor in a tree cell that shows the errors the code found in its row: the error of the
/// field ValidateFieldName names, or, for the row's name, every error of the row. The cell is
/// framed red and the error texts are its tooltip.
/// </summary>
public class ValidateTextEditor : TextEditor
{
    public static readonly StyledProperty<string?> ValidateFieldNameProperty =
        AvaloniaProperty.Register<ValidateTextEditor, string?>(nameof(ValidateFieldName));

    private Entity? row;

    protected override Type StyleKeyOverride => typeof(TextEditor);

    public string? ValidateFieldName
    {
        get => GetValue(ValidateFieldNameProperty);
        set => SetValue(ValidateFieldNameProperty, value);
    }

    /// <summary>
    /// The text of the errors shown, empty when there are none.
    /// </summary>
    public string ErrorText { get; private set; } = string.Empty;

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);
        if (row is not null)
        {
            row.ErrorsChanged -= OnErrorsChanged;
        }

        row = (DataContext as TreeListCellData)?.Row as Entity ?? DataContext as Entity;
        if (row is not null)
        {
            row.ErrorsChanged += OnErrorsChanged;
        }

        ShowErrors();
    }

    private void OnErrorsChanged(object? sender, DataErrorsChangedEventArgs e) => ShowErrors();

    private void ShowErrors()
    {
        var errors = row?.Errors
            .Where(item => item.Key == ValidateFieldName || ValidateFieldName is null or "Name")
            .Select(item => item.Value)
            .Where(item => item.ErrorType is ErrorType.Critical or ErrorType.Warning && !string.IsNullOrEmpty(item.ErrorText))
            .Select(item => item.ErrorText)
            .ToList() ?? [];
        ErrorText = string.Join(Environment.NewLine, errors);
        ToolTip.SetTip(this, errors.Count == 0 ? null : ErrorText);
        BorderBrush = errors.Count == 0 ? null : Brushes.Red;
        BorderThickness = errors.Count == 0 ? default : new Thickness(1);
    }
}
