using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Templates;

/// <summary>
/// The settings of the selected device when it is an exit device.
/// </summary>
public sealed partial class ExitPropertyGrid : DevicePropertyGrid
{
    public ExitPropertyGrid()
    {
        InitializeComponent();
    }

    protected override bool Shows(Device? device) => device is ExitDevice;
}
