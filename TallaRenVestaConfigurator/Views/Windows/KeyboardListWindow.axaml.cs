using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of KeyboardListViewModel.
/// </summary>
public sealed partial class KeyboardListWindow : Window
{
    public KeyboardListWindow()
    {
        InitializeComponent();
    }
}
