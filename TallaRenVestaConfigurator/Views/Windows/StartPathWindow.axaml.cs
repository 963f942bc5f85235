using Avalonia.Controls;
using Avalonia.Interactivity;
using TallaRen.Vesta.Configurator.ViewModels.Windows;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The start screen: create a new configuration file, open one, or pick a recent one.
/// </summary>
public partial class StartPathWindow : Window
{
    public StartPathWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Choosing a recent entry already made it the view model's Configuration (which records it in
    /// appsettings.json); the window closes with that choice.
    /// </summary>
    private void OnOpenRecent(object? sender, RoutedEventArgs e)
    {
        if (DataContext is StartPathViewModel { Configuration: not null })
        {
            Close(true);
        }
    }
}
