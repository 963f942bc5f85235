/*
 * Code-behind for a window whose constructor only loads its markup-defined layout.
 */
using System.Diagnostics.CodeAnalysis;
using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Monitoring.Views;

public sealed partial class SystemsStatesWindow : MxWindow
{
    public SystemsStatesWindow()
    {
        // Builds the controls declared in the window's markup.
        InitializeComponent();
    }
}
