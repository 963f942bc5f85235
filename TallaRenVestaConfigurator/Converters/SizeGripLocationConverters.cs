using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Eremex.AvaloniaUI.Controls.Editors;

namespace TallaRen.Vesta.Configurator.Converters;

/// <summary>
/// Puts a popup's size grip on the side its location names: left or right.
/// </summary>
public sealed class SizeGripLocationToHorizontalAlignmentConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is SizeGripLocation.TopLeft or SizeGripLocation.BottomLeft ? HorizontalAlignment.Left : HorizontalAlignment.Right;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        BindingOperations.DoNothing;
}

/// <summary>
/// Puts a popup's size grip on the edge its location names: top or bottom.
/// </summary>
public sealed class SizeGripLocationToVerticalAlignmentConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is SizeGripLocation.TopLeft or SizeGripLocation.TopRight ? VerticalAlignment.Top : VerticalAlignment.Bottom;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        BindingOperations.DoNothing;
}
