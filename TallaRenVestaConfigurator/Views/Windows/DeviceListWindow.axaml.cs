using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of DeviceListViewModel.
/// </summary>
public sealed partial class DeviceListWindow : Window
{
    public DeviceListWindow()
    {
        InitializeComponent();
    }
}
