using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of EditAccessKeySettingsViewModel: the name and code of an access key.
/// </summary>
public sealed partial class EditAccessKeySettingsWindow : MxWindow
{
    public EditAccessKeySettingsWindow()
    {
        InitializeComponent();
    }
}
