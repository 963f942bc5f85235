/*
 * Loads the event-collection dialog's markup; its bindings use the assigned DataContext.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class CollectEventWindow : Window
{
    public CollectEventWindow()
    {
        InitializeComponent();
    }
}
