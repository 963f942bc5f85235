/*
 * Avalonia user control whose code-behind only loads its markup-defined layout on construction.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// Компонент загрузки.
/// </summary>
internal sealed partial class FormationTextForLoadingUserControl : UserControl
{
    /// <inheritdoc cref="FormationTextForLoadingUserControl"/>
    public FormationTextForLoadingUserControl()
    {
        // Builds the child controls declared in the paired markup; without this call the control
        // renders empty.
        InitializeComponent();
    }
}
