// Stand-in for the Eremex Avalonia control suite (not served by any registry): the enum items markup extension.
using Avalonia.Markup.Xaml;

namespace Eremex.AvaloniaUI.Controls.Common;

/// <summary>
/// Gives the values of EnumType as an items source (editors show each by its [Display] name).
/// </summary>
public class EnumItemsSource : MarkupExtension
{
    public Type? EnumType { get; set; }

    public override object ProvideValue(IServiceProvider? serviceProvider)
    {
        var type = EnumType is null ? null : Nullable.GetUnderlyingType(EnumType) ?? EnumType;
        return type is { IsEnum: true } ? Enum.GetValues(type).Cast<object>().ToList() : new List<object>();
    }
}
