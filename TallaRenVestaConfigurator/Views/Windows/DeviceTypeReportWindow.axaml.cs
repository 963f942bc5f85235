using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of DeviceTypeReportViewModel: the device counts by type, for the system and per panel.
/// </summary>
public sealed partial class DeviceTypeReportWindow : MxWindow
{
    public DeviceTypeReportWindow()
    {
        InitializeComponent();
    }
}
