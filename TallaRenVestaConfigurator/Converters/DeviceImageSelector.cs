using Avalonia.Media;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common.UI.Interfaces;

namespace TallaRen.Vesta.Configurator.Converters;

/// <summary>
/// The image before a row of the devices tree: the image of the element's kind.
/// </summary>
public sealed class DeviceImageSelector : ITreeListNodeImageSelector
{
    public IImage? SelectImage(TreeListNode node) => (node.Content as ISvgImage)?.Svg;
}
