using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Configurator.Models;

/// <summary>
/// One run of the reader program: its caption, command-line arguments and device mode.
/// </summary>
public sealed partial class WriteElement : ObservableObject
{
    [ObservableProperty] private string name = string.Empty;

    [ObservableProperty] private string arguments = string.Empty;

    [ObservableProperty] private EDeviceMode mode;
}
