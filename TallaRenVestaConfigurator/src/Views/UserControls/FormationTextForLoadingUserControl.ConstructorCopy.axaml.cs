/*
 * Avalonia user control whose constructor only builds its layout from the accompanying markup
 * through InitializeComponent.
 */
using Avalonia.Controls;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.ViewModels.RootViewModels;
using TallaRen.Vesta.Common;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

internal sealed partial class FormationTextForLoadingUserControl : UserControl
{
    public FormationTextForLoadingUserControl()
    {
        // Loads the markup's visual tree; without this call the control would show nothing.
        InitializeComponent();
    }
}
