using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The part of the access-key windows that reads a key's code from a panel
/// (AccessKeySearchCodeViewModel).
/// </summary>
public sealed partial class AccessKeySearchUserControl : UserControl
{
    public AccessKeySearchUserControl()
    {
        InitializeComponent();
    }
}
