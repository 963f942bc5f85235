using ClosedXML.Excel;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.UI.Services.Interfaces;

namespace TallaRen.Vesta.Common.UI.Services;

/// <summary>
/// The grid side of IGridUpdateService: TreeListControlBehavior attaches the tree list that shows
/// the view model's items, and each call acts on the attached tree lists.
/// </summary>
public class GridUpdateService : IGridUpdateService
{
    private readonly List<TreeListControlBase> treeLists = [];

    /// <summary>The first attached tree list (the one that exports).</summary>
    public TreeListControlBase? TreeList => treeLists.FirstOrDefault();

    public void Attach(TreeListControlBase treeList)
    {
        if (!treeLists.Contains(treeList))
            treeLists.Add(treeList);
    }

    public void Detach(TreeListControlBase treeList) => treeLists.Remove(treeList);

    public void BeginDataUpdate() => treeLists.ForEach(t => t.BeginDataUpdate());

    public void EndDataUpdate() => treeLists.ForEach(t => t.EndDataUpdate());

    public void RefreshData() => treeLists.ForEach(t => t.RefreshData());

    public void ExpandAllNodes() => treeLists.ForEach(t => t.ExpandAllNodes());

    public void CollapseAllNodes() => treeLists.ForEach(t => t.CollapseAllNodes());

    /// <summary>
    /// One header row with the visible columns' headers, then one row per node that passes the
    /// filter, in the grid's order (collapsed branches included). Numbers, dates and flags keep
    /// their type; anything else is written as the text the grid shows.
    /// </summary>
    public void ExportToFile(string path)
    {
        var treeList = TreeList ?? throw new InvalidOperationException("No grid is attached to this service.");
        var columns = treeList.VisibleColumns.ToList();
        using var workbook = new XLWorkbook();
        var sheet = workbook.Worksheets.Add("Sheet1");
        for (var c = 0; c < columns.Count; c++)
        {
            sheet.Cell(1, c + 1).Value = columns[c].Header?.ToString() ?? columns[c].FieldName ?? string.Empty;
            sheet.Cell(1, c + 1).Style.Font.Bold = true;
        }

        var row = 2;
        foreach (var node in treeList.GetFilteredNodes())
        {
            for (var c = 0; c < columns.Count; c++)
            {
                var value = treeList.GetCellValue(node, columns[c]);
                var cell = sheet.Cell(row, c + 1);
                if (columns[c].DisplayTextConverter is null && value is not Enum)
                {
                    switch (value)
                    {
                        case bool b: cell.Value = b; continue;
                        case DateTime d: cell.Value = d; continue;
                        case byte or sbyte or short or ushort or int or uint or long or ulong or float or double or decimal:
                            cell.Value = Convert.ToDouble(value); continue;
                    }
                }
                cell.Value = treeList.GetCellDisplayText(node, columns[c]);
            }
            row++;
        }
        sheet.Columns().AdjustToContents();
        workbook.SaveAs(path);
    }
}
