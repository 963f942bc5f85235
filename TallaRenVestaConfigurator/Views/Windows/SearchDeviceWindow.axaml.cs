using Avalonia.Controls;
using TallaRen.Vesta.Configurator.ViewModels.Windows;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of SearchDeviceViewModel: the port, the devices the search found and the read of
/// the chosen ones. Closing it stops the search.
/// </summary>
public sealed partial class SearchDeviceWindow : Window
{
    public SearchDeviceWindow()
    {
        InitializeComponent();
        Closing += (_, _) => (DataContext as SearchDeviceViewModel)?.WindowClosingCommand.Execute(null);
    }
}
