/*
 * Loads the same-address window's markup; the class adds no behaviour of its own.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class SameAddressWindow : Window
{
    public SameAddressWindow()
    {
        InitializeComponent();
    }
}
