using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Templates;

/// <summary>
/// The settings of the selected device when it is an entry device.
/// </summary>
public sealed partial class EntryPropertyGrid : DevicePropertyGrid
{
    public EntryPropertyGrid()
    {
        InitializeComponent();
    }

    protected override bool Shows(Device? device) => device is EntryDevice;
}
