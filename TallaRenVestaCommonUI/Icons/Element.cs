// Blank placeholders for the element glyphs, which are not part of the program.
using System.Collections.Concurrent;
using Avalonia.Media;

namespace TallaRen.Vesta.Common.UI.Icons;

/// <summary>
/// Element glyphs shown beside the configuration entities (blank placeholders, see BlankImage).
/// </summary>
public static class Element
{
    private static readonly ConcurrentDictionary<string, IImage> images = new();

    public static IImage AccessKey { get; } = GetImage(nameof(AccessKey));
    public static IImage OnOff { get; } = GetImage(nameof(OnOff));
    public static IImage Group { get; } = GetImage(nameof(Group));
    public static IImage TrimmedZone { get; } = GetImage(nameof(TrimmedZone));
    public static IImage ZoneSFSZ { get; } = GetImage(nameof(ZoneSFSZ));
    public static IImage NotificationZone { get; } = GetImage(nameof(NotificationZone));
    public static IImage Keyboard { get; } = GetImage(nameof(Keyboard));
    public static IImage Led { get; } = GetImage(nameof(Led));
    public static IImage Zone { get; } = GetImage(nameof(Zone));
    public static IImage Partition { get; } = GetImage(nameof(Partition));
    public static IImage Script { get; } = GetImage(nameof(Script));
    public static IImage Tactic { get; } = GetImage(nameof(Tactic));

    /// <summary>
    /// The device catalogue names a glyph by its source name (e.g. "PanelSvg"); one image a name.
    /// </summary>
    public static IImage GetImage(string svgSource) => images.GetOrAdd(svgSource ?? string.Empty, name => new BlankImage(name));
}
