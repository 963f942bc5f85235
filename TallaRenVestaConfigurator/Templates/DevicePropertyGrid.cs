using Avalonia;
using Avalonia.Controls;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Templates;

/// <summary>
/// A settings grid that is handed the device it shows and is visible only for devices of its kind.
/// </summary>
public class DevicePropertyGrid : UserControl
{
    public static readonly StyledProperty<Device?> DeviceProperty =
        AvaloniaProperty.Register<DevicePropertyGrid, Device?>(nameof(Device));

    static DevicePropertyGrid()
    {
        DeviceProperty.Changed.AddClassHandler<DevicePropertyGrid>((grid, _) => grid.IsVisible = grid.Shows(grid.Device));
    }

    public DevicePropertyGrid()
    {
        IsVisible = false;
    }

    public Device? Device
    {
        get => GetValue(DeviceProperty);
        set => SetValue(DeviceProperty, value);
    }

    protected virtual bool Shows(Device? device) => device is not null;
}
