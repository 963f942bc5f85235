namespace TallaRen.Vesta.Common.UI.Services.Interfaces;

/// <summary>
/// Lets a view model drive the grid that a TreeListControlBehavior joins to it.
/// </summary>
public interface IGridUpdateService
{
    /// <summary>Holds back the grid's rebuilds until EndDataUpdate, for bulk changes.</summary>
    void BeginDataUpdate();

    void EndDataUpdate();

    /// <summary>Reruns the grid's filter and sort over the current items.</summary>
    void RefreshData();

    void ExpandAllNodes();

    void CollapseAllNodes();

    /// <summary>Writes the rows that the grid shows (after filtering) to an xlsx file.</summary>
    void ExportToFile(string path);
}
