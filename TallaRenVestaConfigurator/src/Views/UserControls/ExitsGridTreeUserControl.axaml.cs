/*
 * Avalonia user control whose content is defined in its paired markup.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class ExitsGridTreeUserControl : UserControl
{
    public ExitsGridTreeUserControl()
    {
        // Builds the markup-defined children; without this the control renders empty.
        InitializeComponent();
    }
}
