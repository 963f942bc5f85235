using Avalonia.Interactivity;
using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of AddDescriptionWindowViewModel: abbreviation and notation of a new description.
/// </summary>
public sealed partial class AddDescriptionWindow : MxWindow
{
    public AddDescriptionWindow()
    {
        InitializeComponent();
    }

    private void OnCancel(object? sender, RoutedEventArgs e) => Close(false);
}
