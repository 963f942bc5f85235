namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// Contents of a filter file (*.pol): the ids of the marked elements and, optionally, the element
/// descriptions as (id, text) pairs.
/// </summary>
public sealed class Filter
{
    public List<string> VisibleNodes { get; set; } = [];

    public List<(string, string)>? VisibleNodesForLoaded { get; set; }
}
