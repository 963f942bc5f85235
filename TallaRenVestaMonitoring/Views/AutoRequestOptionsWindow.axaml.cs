/*
 * Loads the auto-request options window's markup and adds nothing more.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class AutoRequestOptionsWindow : Window
{
    public AutoRequestOptionsWindow()
    {
        InitializeComponent();
    }
}
