/*
 * Tells CsvHelper which header each Event property is written under in the archive events CSV
 * export.
 */
using CsvHelper.Configuration;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// Columns of the archive events CSV export.
/// </summary>
public sealed class EventMap : ClassMap<Event>
{
    public EventMap()
    {
        Map(item => item.Number).Name("Number");
        Map(item => item.DateTime).Name("Date");
        Map(item => item.ElementName).Name("Element");
        // The loaded description fills the Description column, while Text goes to Event.
        Map(item => item.TextForLoaded).Name("Description");
        Map(item => item.Text).Name("Event");
        Map(item => item.Type).Name("Type");
    }
}
