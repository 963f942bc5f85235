using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// One row of the duplicate address check: a unit found on the line and whether another unit
/// answers at its address.
/// </summary>
public sealed partial class ElementWithDuplicate : ObservableObject
{
    public string Name { get; set; } = string.Empty;

    public string Serial { get; set; } = string.Empty;

    public string Address { get; set; } = string.Empty;

    public string Version { get; set; } = string.Empty;

    [ObservableProperty]
    private bool isDuplicate;
}
