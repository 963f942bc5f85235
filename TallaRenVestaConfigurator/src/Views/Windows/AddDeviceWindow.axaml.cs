/*
 * Orders the device-type tree in the window by group, then by the priority `DeviceHelper` gives
 * each device type, then by the ordinal text of the column values.
 */
using System;
using Avalonia.Controls;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Eremex.AvaloniaUI.Controls.Common;
using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Configurator.Views.Windows;

public sealed partial class AddDeviceWindow : MxWindow
{
    public AddDeviceWindow()
    {
        InitializeComponent();
    }

    private void OnCustomColumnSort(object? sender, TreeListCustomColumnSortEventArgs e)
    {
        // If either node is not a `DeviceTypeNode`, it returns without setting `Result`, so that
        // pair keeps the default order.
        if (e.Node1.Content is not DeviceTypeNode node1 || e.Node2.Content is not DeviceTypeNode node2)
        {
            return;
        }

        if (node1.Group == node2.Group)
        {
            var priority1 = DeviceHelper.GetDevicePriority(node1.Type);
            var priority2 = DeviceHelper.GetDevicePriority(node2.Type);
            
            if (priority1 == priority2)
            {
                var comparison = string.Compare(e.Value1.ToString(), e.Value2.ToString(), StringComparison.Ordinal);
                e.Result = comparison == 0 ? 0 : (comparison > 0 ? 1 : -1);
            }
            else
            {
                // With priorities 2 and 5 this gives -1, so lower values sort first.
                e.Result = (priority1 - priority2) > 0 ? 1 : -1;
            }

            return;
        }
        
        // Groups compare by their integer values, and equal groups never reach this line.
        e.Result = ((int)node1.Group - (int)node2.Group) > 0 ? 1 : -1;
    }
}
