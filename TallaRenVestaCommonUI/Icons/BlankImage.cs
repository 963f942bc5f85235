// Placeholder for the glyph files of the icon set, which are not part of the program: blank, or a plain mark.
using Avalonia;
using Avalonia.Media;

namespace TallaRen.Vesta.Common.UI.Icons;

/// <summary>
/// The glyph files of the icon set are not part of the program; every icon is this placeholder,
/// named so that a view or a test can tell the icons apart. It draws nothing, except for the few
/// icons that views show on a button without a caption: those draw a plain mark (a path in a
/// 16×16 box), so that the button can be seen.
/// </summary>
public sealed class BlankImage(string name, string? mark = null) : IImage
{
    private Geometry? geometry;

    public string Name { get; } = name;

    public Size Size => new(16, 16);

    public void Draw(DrawingContext context, Rect sourceRect, Rect destRect)
    {
        if (mark is null)
        {
            return;
        }

        geometry ??= Geometry.Parse(mark);
        using (context.PushTransform(Matrix.CreateScale(destRect.Width / 16, destRect.Height / 16) * Matrix.CreateTranslation(destRect.X, destRect.Y)))
        {
            context.DrawGeometry(null, new Pen(Brushes.DimGray, 2), geometry);
        }
    }

    public override string ToString() => Name;
}
