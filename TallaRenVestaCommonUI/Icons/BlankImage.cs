// Blank placeholder for the glyph files of the icon set, which are not part of the program.
using Avalonia;
using Avalonia.Media;

namespace TallaRen.Vesta.Common.UI.Icons;

/// <summary>
/// The glyph files of the icon set are not part of the program; every icon is this blank
/// placeholder, named so that a view or a test can tell the icons apart.
/// </summary>
public sealed class BlankImage(string name) : IImage
{
    public string Name { get; } = name;

    public Size Size => new(16, 16);

    public void Draw(DrawingContext context, Rect sourceRect, Rect destRect)
    {
    }

    public override string ToString() => Name;
}
