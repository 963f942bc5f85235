using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Configurator.Models;

/// <summary>
/// The device type report as it is kept beside the configuration file.
/// </summary>
public sealed class DeviceTypeData
{
    public List<DeviceSystemItem> Systems { get; set; } = new();

    public List<PanelDevice> Panels { get; set; } = new();
}

/// <summary>
/// The number of devices of one type in the whole configuration.
/// </summary>
public sealed partial class DeviceSystemItem(EDeviceType type, int value) : ObservableObject
{
    public EDeviceType Type { get; set; } = type;

    [ObservableProperty] private int value = value;
}

/// <summary>
/// One row of a panel's part of the report: a panel (no ParentId) or the count of one device type
/// under the panel with the given Id.
/// </summary>
public sealed partial class PanelDevice : ObservableObject
{
    public int Id { get; set; }

    public int? ParentId { get; set; }

    public string Type { get; set; } = string.Empty;

    [ObservableProperty] private int number;
}

/// <summary>
/// A device type offered by the add-device window, with the group it is listed under.
/// </summary>
public sealed class DeviceTypeNode
{
    public EDeviceType Type { get; init; }

    public EDeviceGroup Group { get; init; }

    public string Name { get; init; } = string.Empty;
}
