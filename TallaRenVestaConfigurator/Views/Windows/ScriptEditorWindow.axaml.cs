using Eremex.AvaloniaUI.Controls.Common;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// The window of ScriptEditorViewModel: a script's name and notation (code).
/// </summary>
internal sealed partial class ScriptEditorWindow : MxWindow
{
    public ScriptEditorWindow()
    {
        InitializeComponent();
    }
}
