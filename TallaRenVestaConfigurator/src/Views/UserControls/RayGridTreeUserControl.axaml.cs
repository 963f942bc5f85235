/*
 * Avalonia user control whose constructor loads its layout from the paired XAML markup through
 * InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class RayGridTreeUserControl : UserControl
{
    public RayGridTreeUserControl()
    {
        InitializeComponent();
    }
}
