// Stand-in for the Eremex Avalonia control suite (not served by any registry): the memo editor's scroll bar rule.
using System.Globalization;
using Avalonia.Controls.Primitives;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using Avalonia.Media;

namespace Eremex.AvaloniaUI.Controls.Editors.Visuals;

/// <summary>
/// (text wrapping, accepts return, wanted visibility) → the horizontal scroll bar: none while
/// the text wraps, else the wanted one.
/// </summary>
public class MemoEditorScrollBarVisibilityConverter : MarkupExtension, IMultiValueConverter
{
    public override object ProvideValue(IServiceProvider serviceProvider) => this;

    public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        if (values.Count > 0 && values[0] is TextWrapping wrapping && wrapping != TextWrapping.NoWrap)
            return ScrollBarVisibility.Disabled;
        return values.Count > 2 && values[2] is ScrollBarVisibility wanted ? wanted : ScrollBarVisibility.Auto;
    }
}
