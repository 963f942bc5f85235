/*
 * Maps a bound flag to a row's font weight. Only a boxed true gives bold; false, null or any other
 * value gives normal.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace TallaRen.Vesta.Configurator.Converters;

/// <summary>
/// Shows top-level rows (IsRoot true) in bold.
/// </summary>
public sealed class FontWeightConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is true ? FontWeight.Bold : FontWeight.Normal;

    /// <summary>
    /// DoNothing keeps the weight from ever flowing back to the source.
    /// </summary>
    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        BindingOperations.DoNothing;
}
