// Part of the DevExpress PDF stand-in: PDFsharp needs font files to measure and embed text. This
// resolver looks the requested family up among the TrueType files of the system font folders and
// falls back to a sans-serif face found there when the family (e.g. a Windows-only one) is absent.
using PdfSharp.Fonts;

namespace DevExpress.Pdf;

internal sealed class SystemFontResolver : IFontResolver
{
    private static readonly object Sync = new();
    private static bool registered;
    private readonly List<string> files;

    private SystemFontResolver(List<string> files) => this.files = files;

    internal static void Register()
    {
        lock (Sync)
        {
            if (registered || GlobalFontSettings.FontResolver != null)
                return;
            registered = true;
            var dirs = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                "/System/Library/Fonts", "/Library/Fonts"
            };
            var files = dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                .SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .ToList();
            if (files.Count > 0)
                GlobalFontSettings.FontResolver = new SystemFontResolver(files);
        }
    }

    public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
    {
        var suffix = (isBold, isItalic) switch
        {
            (true, true) => "bolditalic|boldoblique|bi|z",
            (true, false) => "bold|bd|b",
            (false, true) => "italic|oblique|i",
            _ => string.Empty
        };
        var file = Find(familyName, suffix) ?? Find("DejaVuSans", suffix) ?? Find("LiberationSans", suffix)
                   ?? Find(familyName, string.Empty) ?? Find("DejaVuSans", string.Empty) ?? files[0];
        return new FontResolverInfo(file);
    }

    public byte[]? GetFont(string faceName) => File.ReadAllBytes(faceName);

    private string? Find(string familyName, string suffixes)
    {
        var key = familyName.Replace(" ", string.Empty);
        var wanted = suffixes.Length == 0
            ? new[] { key, key + "-regular", key + "regular" }
            : suffixes.Split('|').SelectMany(s => new[] { key + "-" + s, key + s }).ToArray();
        return files.FirstOrDefault(f => wanted.Contains(Path.GetFileNameWithoutExtension(f), StringComparer.OrdinalIgnoreCase));
    }
}
