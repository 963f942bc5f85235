// Stand-in for the DevExpress PDF graphics (not served here): the members the keyboard label
// printing calls. Drawing calls take System.Drawing pens, brushes and fonts; they are recorded and
// replayed with PDFsharp onto the page given to AddToPageForeground, scaled from the given DPI to
// PDF points.
using System.Drawing;
using PdfSharp.Drawing;

namespace DevExpress.Pdf;

public sealed class PdfGraphics : IDisposable
{
    private readonly List<Action<XGraphics>> commands = new();

    static PdfGraphics() => SystemFontResolver.Register();

    public void FillRectangle(Brush brush, RectangleF rect)
    {
        var color = ToXColor(brush);
        commands.Add(g => g.DrawRectangle(new XSolidBrush(color), rect.X, rect.Y, rect.Width, rect.Height));
    }

    public void DrawRectangle(Pen pen, RectangleF rect)
    {
        var xPen = new XPen(ToXColor(pen.Color), pen.Width);
        commands.Add(g => g.DrawRectangle(xPen, rect.X, rect.Y, rect.Width, rect.Height));
    }

    /// <summary>
    /// Size of the text in units of the given DPI; lines are split on '\n'. The height is the line
    /// spacing times the line count.
    /// </summary>
    public SizeF MeasureString(string text, Font font, PdfStringFormat format, float dpiX, float dpiY)
    {
        var xFont = ToXFont(font);
        var lines = (text ?? string.Empty).Split('\n');
        using var measure = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
        var width = lines.Max(line => line.Length == 0 ? 0 : measure.MeasureString(line, xFont).Width);
        var height = xFont.GetHeight() * lines.Length;
        return new SizeF((float)(width * dpiX / 72), (float)(height * dpiY / 72));
    }

    /// <summary>Draws the text with its top-left corner at the point; each '\n' starts a new line.</summary>
    public void DrawString(string text, Font font, Brush brush, PointF point)
    {
        var xFont = ToXFont(font);
        var xBrush = new XSolidBrush(ToXColor(brush));
        var lines = (text ?? string.Empty).Split('\n');
        commands.Add(g =>
        {
            var lineHeight = xFont.GetHeight();
            for (var i = 0; i < lines.Length; i++)
            {
                if (lines[i].Length > 0)
                    g.DrawString(lines[i], xFont, xBrush, new XPoint(point.X, point.Y + i * lineHeight), XStringFormats.TopLeft);
            }
        });
    }

    /// <summary>Replays everything drawn so far onto the page, coordinates read at the given DPI.</summary>
    public void AddToPageForeground(PdfPage page, float dpiX, float dpiY)
    {
        using var g = XGraphics.FromPdfPage(page.Page, XGraphicsPdfPageOptions.Append);
        g.ScaleTransform(72.0 / dpiX, 72.0 / dpiY);
        commands.ForEach(command => command(g));
    }

    public void Dispose() => commands.Clear();

    private static XColor ToXColor(Brush brush) =>
        brush is SolidBrush solid ? ToXColor(solid.Color) : XColors.Black;

    private static XColor ToXColor(Color color) => XColor.FromArgb(color.A, color.R, color.G, color.B);

    private static XFont ToXFont(Font font)
    {
        var style = XFontStyleEx.Regular;
        if (font.Bold) style |= XFontStyleEx.Bold;
        if (font.Italic) style |= XFontStyleEx.Italic;
        return new XFont(font.OriginalFontName ?? font.Name, font.SizeInPoints, style);
    }
}
