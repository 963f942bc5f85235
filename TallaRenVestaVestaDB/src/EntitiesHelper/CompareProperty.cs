/*
 * Compares two instances of T on their public instance properties marked with
 * ComparePropertyAttribute and builds a localized text that lists each marked setting whose values
 * differ. GetCompareSettings packs the same marked properties of one instance into a byte list.
 * Display names for properties and enum values come from DisplayAttribute: a string resolved
 * through the attribute's resource type when one is set, otherwise the attribute name or the plain
 * name. Both public methods visit properties in the order reflection returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common.BuilderXML.Model.Base;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper
{
    internal static partial class CompareProperty<T>
        where T : class
    {
        internal static string GetCompare(T self, T to)
        {
            // The header is always added, so a pair with no differences still returns just the
            // header line; only a null argument gives an empty string.
            var msg = ResManager.NoCompareSettings + "\n";
            if (self is null || to is null)
            {
                return string.Empty;
            }
            var type = typeof(T);
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var pi in properties)
            {
                if (Attribute.IsDefined(pi, typeof(ComparePropertyAttribute)))
                {
                    var thisValue = type.GetProperty(pi.Name)?.GetValue(self, null);
                    var toValue = type.GetProperty(pi.Name)?.GetValue(to, null);
                    // Unequal values are formatted according to their runtime type, and the first
                    // matching case wins.
                    if (!EqualsProperty(thisValue, toValue))
                    {
                        switch (thisValue)
                        {
                            // Booleans are shown as the localized on/off state strings rather than
                            // True/False.
                            case bool when toValue is bool toValueBool:
                                msg += GetNoCompareMessage(GetDisplayValue(pi), (bool)thisValue, toValueBool);
                                break;
                            case Enum when toValue is Enum toValueEnum:
                                msg += GetNoCompareMessage(GetDisplayValue(pi), GetDisplayValue(thisValue), GetDisplayValue(toValueEnum));
                                break;
                            // Device collections are shown as comma-joined addresses in their
                            // current order, for example "3, 7".
                            case ObservableCollection<Device> collection when toValue is ObservableCollection<Device> toCollection:
                                msg += GetNoCompareMessage(GetDisplayValue(pi), string.Join(", ", collection.Select(item => item.Address)), string.Join(", ", toCollection.Select(item => item.Address)));
                                break;
                            // This case applies only when T is Keyboard; DateTimes in other types
                            // fall to the default case. A date equal to DateTime.MinValue shows
                            // the not-uploaded text, and any other date shows as day.month.year,
                            // e.g. "05.03.2021".
                            case DateTime when toValue is DateTime toValueDateTime && type == typeof(Keyboard):
                                msg += GetNoCompareMessage(GetDisplayValue(pi),
                                    ((DateTime)thisValue).Date != DateTime.MinValue ? ((DateTime)thisValue).ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) : ResManager.ConfigurationHadNotBeenUploadedYet,
                                    toValueDateTime.Date != DateTime.MinValue ? toValueDateTime.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) : ResManager.ConfigurationHadNotBeenUploadedYet);
                                break;
                            default:
                                msg += GetNoCompareMessage(GetDisplayValue(pi), thisValue, toValue);
                                break;
                        }
                    }
                }
            }
            return msg;
        }

        /// <summary>
        /// Devices are sorted by address and each address becomes one byte. Each DateTime becomes
        /// two bytes holding the whole days since LineRootConfig.StartDate, cast to short, in
        /// BitConverter byte order. For example, 10 days gives 0x0A 0x00 on a little-endian
        /// machine. Any other non-null value is converted with Convert.ToByte, so a bool gives 1 or
        /// 0.
        /// </summary>
        internal static List<byte> GetCompareSettings(T element)
        {
            var type = typeof(T);
            var bytes = new List<byte>();
            var pis = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(pi => Attribute.IsDefined(pi, typeof(ComparePropertyAttribute)));
            var values = pis.Select(pi => type.GetProperty(pi.Name)?.GetValue(element, null));
            foreach (var value in values)
            {
                switch (value)
                {
                    case ObservableCollection<Device> deviceCollection:
                        deviceCollection.OrderBy(item => item.Address).ForEach(item => bytes.Add(Convert.ToByte(item.Address)));
                        break;
                    case DateTime:
                        bytes.AddRange(BitConverter.GetBytes((short)((DateTime)value - LineRootConfig.StartDate).Days));
                        break;
                    default:
                        // A null property value adds no bytes, so later values move forward in the
                        // list.
                        if (value is null)
                        {
                            continue;
                        }
                        bytes.Add(Convert.ToByte(value));
                        break;
                }
            }
            return bytes;
        }

        /// <summary>
        /// Maps both booleans to on/off text and then uses the general overload.
        /// </summary>
        private static string GetNoCompareMessage(string setting, bool value, bool compareValue)
        {
            return GetNoCompareMessage(setting, value ? ResManager.StateOn : ResManager.StateOff, compareValue ? ResManager.StateOn : ResManager.StateOff);
        }

        private static string GetNoCompareMessage(string setting, object value, object compareValue)
        {
            // The setting name, this value and the compared value are format arguments 0, 1 and 2
            // of the resource template.
            return string.Format(ResManager.NoCompareMessage, setting, value, compareValue) + "\n";
        }

        private static string GetDisplayValue(object value)
        {
            // Looks for a field whose name is the value's ToString() text, which finds the member
            // of an enum value. If no such field exists, the value's own text is returned.
            var displayAttributes = value.GetType().GetField(value.ToString())?.GetCustomAttributes(typeof(DisplayAttribute), false) as DisplayAttribute[];
            if (displayAttributes?.Length > 0 && displayAttributes[0].ResourceType != null)
            {
                return LookupResource(displayAttributes[0].ResourceType, displayAttributes[0].Name);
            }
            return displayAttributes?.Length > 0 ? displayAttributes[0].Name : value.ToString();
        }

        private static string GetDisplayValue(MemberInfo propertyInfo)
        {
            var displayAttributes = propertyInfo.GetCustomAttributes(typeof(DisplayAttribute), false) as DisplayAttribute[];
            if (displayAttributes?.Length > 0 && displayAttributes[0].ResourceType != null)
            {
                return LookupResource(displayAttributes[0].ResourceType, displayAttributes[0].Name);
            }
            return displayAttributes?.Length > 0 ? displayAttributes[0].Name : propertyInfo.Name;
        }

        /// <summary>
        /// Reads a public static parameterless string property named by the key on the resource
        /// type. If no such property or getter exists, the key itself is returned as the display
        /// text.
        /// </summary>
        private static string LookupResource(IReflect resourceManagerProvider, string resourceKey)
        {
            if (resourceManagerProvider.GetProperty(resourceKey,
                BindingFlags.Static | BindingFlags.Public, null,
                typeof(string), Type.EmptyTypes, null) is PropertyInfo property)
            {
                if (property.GetMethod is not null)
                {
                    return (string)property.GetMethod.Invoke(null, null);
                }
            }
            return resourceKey;
        }
    }
}
