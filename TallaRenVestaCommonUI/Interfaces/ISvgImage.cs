using Avalonia.Media;

namespace TallaRen.Vesta.Common.UI.Interfaces;

/// <summary>
/// An element that shows a glyph beside its name in the trees and grids.
/// </summary>
public interface ISvgImage
{
    IImage Svg { get; }
}
