// Stand-in for the DevExpress PDF document processor (not served here): the members the keyboard
// label printing calls. The document is built and saved with PDFsharp.
using PdfSharp.Pdf;

namespace DevExpress.Pdf;

public sealed class PdfDocumentProcessor : IDisposable
{
    private PdfDocument? document;

    // System.Drawing.Common 6 (the pens, brushes and fonts the callers pass) runs on Unix, through
    // libgdiplus, only with this switch; it is set before the callers create any of them.
    static PdfDocumentProcessor() => AppContext.SetSwitch("System.Drawing.EnableUnixSupport", true);

    public void CreateEmptyDocument()
    {
        document?.Dispose();
        document = new PdfDocument();
        // PDFsharp's flate filter on .NET writes the zlib header but no Adler-32 trailer, which
        // readers report as corrupt data; the streams are written unfiltered instead.
        document.Options.NoCompression = true;
        document.Options.CompressContentStreams = false;
    }

    public PdfGraphics CreateGraphics() => new();

    public PdfPage AddNewPage(PdfPaperSize paperSize)
    {
        if (document == null)
            throw new InvalidOperationException("CreateEmptyDocument must be called first.");

        var page = document.AddPage();
        page.Width = PdfSharp.Drawing.XUnit.FromPoint(paperSize.Width);
        page.Height = PdfSharp.Drawing.XUnit.FromPoint(paperSize.Height);
        return new PdfPage(page);
    }

    public void SaveDocument(string path)
    {
        if (document == null)
            throw new InvalidOperationException("CreateEmptyDocument must be called first.");

        document.Save(path);
    }

    public void Dispose()
    {
        document?.Dispose();
        document = null;
    }
}

/// <summary>A page of the processed document.</summary>
public sealed class PdfPage
{
    internal PdfPage(PdfSharp.Pdf.PdfPage page) => Page = page;

    internal PdfSharp.Pdf.PdfPage Page { get; }

    /// <summary>Page size in points.</summary>
    public double Width => Page.Width.Point;

    public double Height => Page.Height.Point;
}

/// <summary>Paper sizes in points (1/72 inch).</summary>
public sealed class PdfPaperSize
{
    private PdfPaperSize(double width, double height)
    {
        Width = width;
        Height = height;
    }

    public static PdfPaperSize A4 { get; } = new(595.28, 841.89);

    public static PdfPaperSize A4Rotated { get; } = new(841.89, 595.28);

    public double Width { get; }

    public double Height { get; }
}

/// <summary>Text layout options of MeasureString; only the generic default is used.</summary>
public sealed class PdfStringFormat
{
    public static PdfStringFormat GenericDefault => new();
}
