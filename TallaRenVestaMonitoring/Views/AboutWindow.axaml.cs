/*
 * Code-behind of the About window, which only loads its markup.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class AboutWindow : Window
{
    public AboutWindow()
    {
        InitializeComponent();
    }
}
