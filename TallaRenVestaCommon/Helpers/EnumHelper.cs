using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace TallaRen.Vesta.Common.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// The display text of an enum value: with [Display(Name, ResourceType)] the public static
        /// string property of that name on the resource type (the key itself when it is missing),
        /// with [Display(Name)] alone the name, without the attribute the member name.
        /// </summary>
        public static string GetDisplayValue(Enum value)
        {
            var display = value.GetType().GetField(value.ToString())?.GetCustomAttribute<DisplayAttribute>(false);
            if (display?.Name is null)
            {
                return value.ToString();
            }

            if (display.ResourceType is null)
            {
                return display.Name;
            }

            return display.ResourceType.GetProperty(display.Name, BindingFlags.Static | BindingFlags.Public)
                ?.GetValue(null) as string ?? display.Name;
        }
    }
}
