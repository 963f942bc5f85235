using System;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Services;

/// <summary>
/// The order of the devices tree: by address (panel address first, then the device's address),
/// rows without one by their text.
/// </summary>
public static class CustomSortDeviceGrid
{
    public static void CustomSort(TreeListCustomColumnSortEventArgs e)
    {
        if (e.Node1.Content is Device device1 && e.Node2.Content is Device device2 &&
            device1.AddressPriority is { } priority1 && device2.AddressPriority is { } priority2 && priority1 != priority2)
        {
            e.Result = priority1 < priority2 ? -1 : 1;
            return;
        }

        e.Result = Math.Sign(string.Compare(e.Value1?.ToString(), e.Value2?.ToString(), StringComparison.Ordinal));
    }
}
