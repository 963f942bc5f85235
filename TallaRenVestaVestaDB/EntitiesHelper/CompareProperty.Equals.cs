using System.Collections.ObjectModel;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

internal static partial class CompareProperty<T>
    where T : class
{
    /// <summary>
    /// Two values of a compared property match when both are null, when they are equal, or, for
    /// device collections, when they hold the same addresses in any order.
    /// </summary>
    internal static bool EqualsProperty(object? value, object? compareValue)
    {
        if (value is null || compareValue is null)
            return value is null && compareValue is null;

        if (value is ObservableCollection<Device> devices && compareValue is ObservableCollection<Device> compareDevices)
            return devices.Select(item => item.Address).OrderBy(item => item)
                .SequenceEqual(compareDevices.Select(item => item.Address).OrderBy(item => item));

        return Equals(value, compareValue);
    }
}
