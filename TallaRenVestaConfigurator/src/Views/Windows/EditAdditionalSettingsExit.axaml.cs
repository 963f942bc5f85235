/*
 * Code-behind for an Eremex MxWindow whose layout comes from its paired Avalonia XAML.
 */
using Avalonia.Controls;
using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows
{

    internal sealed partial class EditAdditionalSettingsExit : MxWindow
    {
        public EditAdditionalSettingsExit()
        {
            // Builds the XAML-defined controls; skipping it leaves the window empty.
            InitializeComponent();
        }
    }
}
