/*
 * Defines an Eremex MxWindow subclass whose only code loads its markup.
 */
using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows
{
    public sealed partial class AddAccessKeyWindow : MxWindow
    {
        public AddAccessKeyWindow()
        {
            // Builds the controls declared in the paired AXAML file.
            InitializeComponent();
        }
    }
}
