using Avalonia.Media;
using Avalonia.Styling;

namespace TallaRen.Vesta.Common.UI.Settings;

/// <summary>A theme the user can pick: its name, the Avalonia theme variant, a tool tip and an icon.</summary>
public class ThemeVariantInfo(string name, ThemeVariant variant, string toolTip, IImage icon)
{
    public string Name { get; } = name;
    public ThemeVariant Variant { get; } = variant;
    public string ToolTip { get; } = toolTip;
    public IImage Icon { get; } = icon;

    public override string ToString() => Name;
}
