/*
 * Avalonia user control code-behind; its constructor only loads the control's markup-defined
 * content.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class GroupTreeUserControl : UserControl
{
    public GroupTreeUserControl()
    {
        InitializeComponent();
    }
}
