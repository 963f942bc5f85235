using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of ReadProgressViewModel.
/// </summary>
public sealed partial class ProgressWindow : Window
{
    public ProgressWindow()
    {
        InitializeComponent();
    }
}
