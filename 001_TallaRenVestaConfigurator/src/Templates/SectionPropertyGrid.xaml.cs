using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace TallaRen.Vesta.Configurator.Templates
{
    internal sealed partial class SectionPropertyGrid : UserControl
    {
        /// <summary>
        /// Code-behind for the section editor; layout and named parts come from XAML.
        /// </summary>
        public SectionPropertyGrid()
        {
            // Loads the XAML; named parts are unset until this runs.
            InitializeComponent();
        }
    }
}
