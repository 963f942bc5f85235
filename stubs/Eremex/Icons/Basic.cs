// Stand-in for the Eremex Avalonia control suite (not served by any registry): the suite's icon set. Every icon is a blank placeholder.
using Avalonia;
using Avalonia.Media;

namespace Eremex.AvaloniaUI.Icons
{
    /// <summary>A blank icon: the glyphs are not part of the stand-in.</summary>
    public sealed class BlankIcon(string name) : IImage
    {
        public string Name { get; } = name;
        public Size Size => new(16, 16);

        public void Draw(DrawingContext context, Rect sourceRect, Rect destRect)
        {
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
        public static IImage Close { get; } = new BlankIcon(nameof(Close));
    }
}
