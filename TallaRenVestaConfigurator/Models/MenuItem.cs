using System.Windows.Input;
using Avalonia.Media;

namespace TallaRen.Vesta.Configurator.Models;

/// <summary>
/// One entry of a screen's toolbar and context menu.
/// </summary>
public sealed class MenuItem
{
    public ICommand? Command { get; init; }

    public bool Visible { get; init; }

    public string HeaderName { get; init; } = string.Empty;

    public IImage? Glyph { get; init; }

    public string? KeyGesture { get; init; }
}
