using System;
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

        /// <summary>
        /// The pick lists' popups (group, fire zones, devices, access keys) keep the widest size
        /// they had, so a popup does not narrow while its list is filtered or checked.
        /// </summary>
        private void OnPopupControlSizeChanged(object? sender, SizeChangedEventArgs e)
        {
            if (sender is Control root && e.WidthChanged)
            {
                root.MinWidth = Math.Max(root.MinWidth, e.NewSize.Width);
            }
        }
    }
}
