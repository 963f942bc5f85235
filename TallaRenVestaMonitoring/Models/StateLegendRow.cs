using Avalonia.Media;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// One row of the states legend: a state and the colour the element tree shows it in.
/// </summary>
public sealed record StateLegendRow(string Status, IBrush Color);
