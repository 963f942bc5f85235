// Stand-in for the Eremex Avalonia control suite (not served by any registry): reads and writes a row's field by name.
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Eremex.AvaloniaUI.Controls.DataControl;

/// <summary>
/// Reads and writes a (dotted) property path of a row item by reflection.
/// </summary>
public static class FieldAccess
{
    private static readonly ConcurrentDictionary<(Type, string), PropertyInfo?> properties = new();

    private static PropertyInfo? Find(Type type, string name) =>
        properties.GetOrAdd((type, name), key => key.Item1.GetProperty(key.Item2, BindingFlags.Public | BindingFlags.Instance));

    public static object? GetValue(object? item, string? path)
    {
        if (item is null || string.IsNullOrEmpty(path))
            return null;
        object? current = item;
        foreach (var part in path.Split('.'))
        {
            if (current is null)
                return null;
            var property = Find(current.GetType(), part);
            if (property is null)
                return null;
            current = property.GetValue(current);
        }
        return current;
    }

    public static bool SetValue(object? item, string? path, object? value)
    {
        if (item is null || string.IsNullOrEmpty(path))
            return false;
        var dot = path.LastIndexOf('.');
        var owner = dot < 0 ? item : GetValue(item, path[..dot]);
        if (owner is null)
            return false;
        var property = Find(owner.GetType(), path[(dot + 1)..]);
        if (property is null || !property.CanWrite)
            return false;
        property.SetValue(owner, ConvertTo(value, property.PropertyType));
        return true;
    }

    public static object? ConvertTo(object? value, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (value is null || (value is string s && s.Length == 0 && target != typeof(string)))
            return type.IsValueType && Nullable.GetUnderlyingType(type) is null ? Activator.CreateInstance(type) : null;
        if (target.IsInstanceOfType(value))
            return value;
        if (target.IsEnum)
            return value is string text ? Enum.Parse(target, text) : Enum.ToObject(target, value);
        var converter = TypeDescriptor.GetConverter(target);
        if (value is string valueText && converter.CanConvertFrom(typeof(string)))
            return converter.ConvertFromString(null, CultureInfo.CurrentCulture, valueText);
        return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
    }
}
