using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace TallaRen.Vesta.Common.UI.Converters;

/// <summary>
/// The text an enum value shows: its [Display] name (read from the resource class when the
/// attribute names one), else the member name.
/// </summary>
internal static class EnumDisplayText
{
    public static string Get(Enum value)
    {
        var field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
        var display = field?.GetCustomAttribute<DisplayAttribute>();
        return display?.GetName() ?? value.ToString();
    }
}
