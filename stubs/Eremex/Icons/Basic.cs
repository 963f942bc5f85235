// Stand-in for the Eremex Avalonia control suite (not served by any registry): the suite's icon set. Every icon is a placeholder.
using Avalonia;
using Avalonia.Media;

namespace Eremex.AvaloniaUI.Icons
{
    /// <summary>
    /// A placeholder icon: the glyphs are not part of the stand-in. It draws nothing, except an icon
    /// that views show on a button without a caption, which draws a plain mark (a path in a 16×16
    /// box) so that the button can be seen.
    /// </summary>
    public sealed class BlankIcon(string name, string? mark = null) : IImage
    {
        private Geometry? geometry;

        public string Name { get; } = name;
        public Size Size => new(16, 16);

        public void Draw(DrawingContext context, Rect sourceRect, Rect destRect)
        {
            if (mark is null)
                return;
            geometry ??= Geometry.Parse(mark);
            using (context.PushTransform(Matrix.CreateScale(destRect.Width / 16, destRect.Height / 16) * Matrix.CreateTranslation(destRect.X, destRect.Y)))
                context.DrawGeometry(null, new Pen(Brushes.DimGray, 2), geometry);
        }

        public override string ToString() => Name;
    }

    public static class Basic
    {
        public static IImage Day { get; } = new BlankIcon(nameof(Day));
        public static IImage Night { get; } = new BlankIcon(nameof(Night));
        public static IImage Error { get; } = new BlankIcon(nameof(Error));
    }
}

namespace Eremex.AvaloniaUI.Icons.Other
{
    public static class _12
    {
        public static IImage Close { get; } = new BlankIcon(nameof(Close), "M3,3 L13,13 M13,3 L3,13");
    }
}
