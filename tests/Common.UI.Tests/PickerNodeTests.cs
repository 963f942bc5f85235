/*
 * Checks that the condition-type and exit-mode node lists form a two-level tree, with group
 * headers as value-less roots and each entry pointing through its ParentId to the Id of the header
 * written before it.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Common.UI.Tests;

/// <summary>
/// The condition and mode pickers show the DB's node tables as a tree (KeyFieldName="Id",
/// ParentFieldName="ParentId", as ScriptGridUserControl's popup does): each group header is a
/// root and the entries written after it are its children.
/// </summary>
public class PickerNodeTests
{
    [AvaloniaFact]
    public void ConditionTypes_ShowUnderTheirGroupHeaders()
    {
        var element = new ConditionScriptElement { ConditionElement = EConditionElement.Device };
        var grid = new TreeListControl
        {
            KeyFieldName = nameof(ConditionTypeNode.Id),
            ParentFieldName = nameof(ConditionTypeNode.ParentId),
            ItemsSource = element.ConditionTypes,
            Columns = { new TreeListColumn { FieldName = nameof(ConditionTypeNode.Name) } }
        };
        // The window has to be shown so that the grid lays out and fills its Nodes from
        // ItemsSource.
        new Window { Content = grid }.Show();

        // Nodes holds only the top level, so every item here must be a group header.
        var roots = grid.Nodes.Select(n => (ConditionTypeNode)n.Content).ToList();
        Assert.All(roots, r => Assert.True(r.IsRoot));
        // For a Device element the list has three group headers.
        Assert.Equal(3, roots.Count);
        // The first header's children come back in the order the list writes them.
        var main = grid.Nodes[0].Children.Select(n => ((ConditionTypeNode)n.Content).ConditionType).ToList();
        Assert.Equal(
            [EConditionType.DeviceLooseCommunication, EConditionType.RayElementViolationEnabled, EConditionType.RayInactive, EConditionType.TacticNotWork],
            main);
    }

    [AvaloniaFact]
    public void ExitAlgorithmModes_KeepTheSignalAsTheirValue()
    {
        // This is a flat list in which the header comes first and its entries follow, with no grid
        // building the tree.
        var nodes = ExitHelper.ExitAlgorithmModeTypes;

        // The header carries no mode of its own.
        Assert.True(nodes[0].IsRoot);
        Assert.Null(nodes[0].ElementMode);
        Assert.Equal(EExitTypeSignal.Attention, nodes[1].ElementMode);
        // The first entry is linked to the header only through its ParentId, which equals the
        // header's Id.
        Assert.Equal(nodes[0].Id, nodes[1].ParentId);
        Assert.False(string.IsNullOrEmpty(nodes[1].Name));
    }
}
