using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;

namespace TallaRen.Vesta.Common.UI.Converters;

/// <summary>
/// Shows an enum value as its [Display] text. Usable as {EnumNameConverter} in XAML.
/// </summary>
public class EnumNameConverter : MarkupExtension, IValueConverter
{
    public override object ProvideValue(IServiceProvider serviceProvider) => this;

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is Enum e ? EnumDisplayText.Get(e) : value;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var enumType = Nullable.GetUnderlyingType(targetType) ?? targetType;
        if (value is not string text || !enumType.IsEnum)
            return value;
        return Enum.GetValues(enumType).Cast<Enum>().FirstOrDefault(v => EnumDisplayText.Get(v) == text);
    }
}
