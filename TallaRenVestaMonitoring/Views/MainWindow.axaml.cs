/*
 * Wires the main window to its view model. It shows or hides the Hide column as HideVisible
 * changes, and turns edits of an element's Hide cell into marking of its panel through the view
 * model.
 */
using System.ComponentModel;
using Avalonia.Controls;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.ViewModels;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        ElementsTree.CellValueChanged += ElementsTreeOnCellValueChanged;
        // Runs on every DataContext change; only a MainWindowViewModel is subscribed to and copied
        // into the column.
        DataContextChanged += (_, _) =>
        {
            if (DataContext is not MainWindowViewModel vm)
                return;
            vm.PropertyChanged += ViewModelOnPropertyChanged;
            HideColumn.IsVisible = vm.HideVisible;
        };
    }

    private void ViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MainWindowViewModel.HideVisible) && sender is MainWindowViewModel vm)
            HideColumn.IsVisible = vm.HideVisible;
    }

    /// <summary>
    /// A mark set in the Hide column also marks the element's panel; a mark taken off a panel
    /// stays while one of its children is marked.
    /// </summary>
    private void ElementsTreeOnCellValueChanged(object? sender, CellValueChangedEventArgs e)
    {
        if (e.FieldName != nameof(VestaElement.Hide) || DataContext is not MainWindowViewModel vm ||
            e.Item is not VestaElement element)
            return;
        // Set first, since UpdateHideParent and CheckChildren both work on SelectedElement.
        vm.SelectedElement = element;
        if (element.Hide)
            vm.UpdateHideParent();
        else
            vm.CheckChildren();
        // The Hide marks changed without a command running, so ExportFilter and the others must
        // re-check whether they can execute.
        vm.HideCommand.NotifyCanExecuteChanged();
        vm.ClearSelectionsCommand.NotifyCanExecuteChanged();
        vm.ExportFilterCommand.NotifyCanExecuteChanged();
    }
}
