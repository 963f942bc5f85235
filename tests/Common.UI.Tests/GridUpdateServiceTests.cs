/*
 * Builds a shown headless tree list of two panels and two child devices, joins a GridUpdateService
 * to it through TreeListControlBehavior, and checks what the service's calls do to the grid.
 * Export is read back with ClosedXML to compare the written rows; the other tests count the grid's
 * visible nodes after each call. Each test builds its own grid, so no state passes between tests.
 */
using System.Collections.ObjectModel;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Xaml.Interactivity;
using ClosedXML.Excel;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.UI.Behaviors;
using TallaRen.Vesta.Common.UI.Services;

namespace TallaRen.Vesta.Common.UI.Tests;

/// <summary>
/// A view model drives its tree list through the GridUpdateService that TreeListControlBehavior
/// joins to the grid (as the views bind Service="{Binding GridUpdateService}").
/// </summary>
public class GridUpdateServiceTests
{
    /// <summary>
    /// Hide sits outside the positional members and is settable, so a test can mark a row for the
    /// custom filter after the grid is built.
    /// </summary>
    public sealed record Element(string Id, string? ParentId, string Name, int Address)
    {
        public bool Hide { get; set; }
    }

    private static (TreeListControl Grid, GridUpdateService Service, ObservableCollection<Element> Items) ShowGrid()
    {
        // Two roots have a null ParentId and the two devices point at Panel1 through
        // ParentFieldName, so AutoExpandAllNodes gives four visible nodes.
        var items = new ObservableCollection<Element>
        {
            new("Panel1", null, "Panel 1", 1),
            new("Device1.1", "Panel1", "Device 1", 11),
            new("Device1.2", "Panel1", "Device 2", 12),
            new("Panel2", null, "Panel 2", 2)
        };
        var grid = new TreeListControl
        {
            KeyFieldName = nameof(Element.Id),
            ParentFieldName = nameof(Element.ParentId),
            AutoExpandAllNodes = true,
            ItemsSource = items,
            Columns =
            {
                new TreeListColumn { Header = "Name", FieldName = nameof(Element.Name) },
                new TreeListColumn { Header = "Address", FieldName = nameof(Element.Address) }
            }
        };
        var service = new GridUpdateService();
        Interaction.GetBehaviors(grid).Add(new TreeListControlBehavior { Service = service });
        new Window { Content = grid }.Show();
        return (grid, service, items);
    }

    [AvaloniaFact]
    public void ExportToFile_WritesTheFilteredRowsInTreeOrder()
    {
        var (grid, service, items) = ShowGrid();
        // The Monitoring filter: while hiding is on, marked elements are left out.
        grid.CustomNodeFilter += (_, e) => e.Visible = !((Element)e.Node.Content).Hide && e.Visible;
        // Marks Device 2 (address 12); RefreshData reruns the filter so the export leaves it out.
        items[2].Hide = true;
        service.RefreshData();

        var path = Path.Combine(Path.GetTempPath(), $"export-{Guid.NewGuid():N}.xlsx");
        try
        {
            service.ExportToFile(path);

            using var workbook = new XLWorkbook(path);
            var rows = workbook.Worksheet(1).RowsUsed()
                .Select(r => (r.Cell(1).GetString(), r.Cell(2).GetString()))
                .ToList();
            Assert.Equal(
                [("Name", "Address"), ("Panel 1", "1"), ("Device 1", "11"), ("Panel 2", "2")],
                rows);
            // Row 1 is the header, row 2 Panel 1 and row 3 Device 1, whose address 11 is written
            // as a number.
            Assert.Equal(11, workbook.Worksheet(1).Cell(3, 2).GetDouble());
        }
        finally
        {
            // Runs even when an assertion fails, so the temp file is removed either way.
            File.Delete(path);
        }
    }

    [AvaloniaFact]
    public void ExportToFile_WithoutAGrid_Throws()
    {
        // A service never joined to a grid has no grid to export.
        Assert.Throws<InvalidOperationException>(() => new GridUpdateService().ExportToFile("unused.xlsx"));
    }

    [AvaloniaFact]
    public void BeginDataUpdate_HoldsRowsBackUntilEndDataUpdate()
    {
        var (grid, service, items) = ShowGrid();
        Assert.Equal(4, grid.VisibleNodes.Count);

        service.BeginDataUpdate();
        items.Add(new Element("Panel3", null, "Panel 3", 3));
        service.RefreshData();
        // Still four: while the update is open, the refresh does not show Panel 3.
        Assert.Equal(4, grid.VisibleNodes.Count);

        service.EndDataUpdate();
        Assert.Equal(5, grid.VisibleNodes.Count);
    }

    [AvaloniaFact]
    public void CollapseAllNodes_ThenExpandAllNodes_ShowsOnlyRootsThenAll()
    {
        var (grid, service, _) = ShowGrid();

        // Collapsing leaves only the two roots; expanding brings back both devices, four nodes
        // again.
        service.CollapseAllNodes();
        Assert.Equal(["Panel 1", "Panel 2"], grid.VisibleNodes.Select(n => ((Element)n.Content).Name));

        service.ExpandAllNodes();
        Assert.Equal(4, grid.VisibleNodes.Count);
    }
}
