using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Configurator.Models;

/// <summary>
/// A device found on the port by the search, and whether its configuration is to be read.
/// </summary>
public sealed partial class ReadPanel : ObservableObject
{
    [ObservableProperty] private string serialNumber = string.Empty;

    [ObservableProperty] private string type = string.Empty;

    [ObservableProperty] private EDeviceMode mode;

    [ObservableProperty] private bool isNeedRead;

    [ObservableProperty] private bool useExDevices;
}
