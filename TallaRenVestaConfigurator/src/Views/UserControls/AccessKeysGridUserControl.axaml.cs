/*
 * Avalonia user control whose constructor only loads its layout declared in XAML.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

public sealed partial class AccessKeysGridUserControl : UserControl
{
    public AccessKeysGridUserControl()
    {
        InitializeComponent();
    }
}
