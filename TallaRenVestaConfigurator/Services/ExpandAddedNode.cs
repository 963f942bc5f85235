using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Configurator.Services;

/// <summary>
/// Opens the node that a row was added under, so the new row is seen.
/// </summary>
public static class ExpandAddedNode
{
    public static void OnNodeChanged(TreeListNodeChangedEventArgs e)
    {
        if (e.Added && e.Node.Parent is { } parent)
        {
            parent.IsExpanded = true;
        }
    }
}
