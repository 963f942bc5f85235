/*
 * Only loads the markup of the commands description window.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class CommandsDescriptionWindow : Window
{
    public CommandsDescriptionWindow()
    {
        InitializeComponent();
    }
}
