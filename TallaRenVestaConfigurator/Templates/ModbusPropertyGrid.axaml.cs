using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Templates;

/// <summary>
/// The settings of the selected device when it is a Modbus device (shown by the XAML visibility
/// binding).
/// </summary>
internal sealed partial class ModbusPropertyGrid : UserControl
{
    public ModbusPropertyGrid()
    {
        InitializeComponent();
    }
}
