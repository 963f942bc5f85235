/*
 * Code-behind for a user control whose layout comes from its paired markup; the constructor only
 * loads it.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.Views.UserControls;
using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class EntriesGridTreeUserControl : UserControl
{
    public EntriesGridTreeUserControl()
    {
        // Loads the paired markup so the control's child elements exist once construction ends.
        InitializeComponent();
    }
}
