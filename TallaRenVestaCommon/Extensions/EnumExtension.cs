using TallaRen.Vesta.Common.Helpers;

namespace TallaRen.Vesta.Common.Enums.Extension
{
    public static class EnumExtension
    {
        /// <summary>
        /// The text of the value's [Display] attribute (see EnumHelper.GetDisplayValue).
        /// </summary>
        public static string GetDisplayValue(this Enum value) => EnumHelper.GetDisplayValue(value);
    }
}
