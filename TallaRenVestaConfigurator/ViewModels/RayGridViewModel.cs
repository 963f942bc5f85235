using System.Collections.Generic;
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// The rays (zones) screen (RayGridTreeUserControl): each panel's rays with the entries and exits
/// in them.
/// </summary>
public sealed partial class RayGridViewModel(IRepositoryManager manager) : ZoneTreeViewModel(manager)
{
    public override string Name => ResManager.Rays;

    protected override bool IsZone(LogicalElement element) => element.Ray is not null;

    protected override LogicalElement AddZone(Panel panel, LogicalElement panelElement)
    {
        var address = panelElement.GetAddress([]);
        var ray = new Ray { ERayType = ERayType.Zone, Name = $"{ResManager.FireZone} {address}", Address = address, ParentPanel = panel };
        var element = new LogicalElement { Ray = ray, Parent = panelElement };
        ray.LogicalElement = element;
        panel.Rays.Add(ray);
        panelElement.Children.Add(element);
        Manager.AddRays([ray], [element]);
        return element;
    }

    protected override void RemoveZones(List<LogicalElement> elements)
    {
        var zones = elements.Select(element => element.Ray!).ToList();
        Manager.RemoveRays(elements);
        zones.ForEach(zone => zone.ParentPanel?.Rays.Remove(zone));
    }

    /// <summary>
    /// A device goes into a ray once, only if it takes part in zones, has a zone left and the
    /// ray's algorithm takes it (ZoneHelper); an entry then takes the alarm state the algorithm
    /// asks for.
    /// </summary>
    protected override string? Link(Device device, LogicalElement zone)
    {
        var ray = zone.Ray!;
        if (!device.DoesParticipateInZones || zone.Children.Any(item => item.Device == device))
        {
            return $"{device.Name}: не добавляется в {ray.Name}";
        }

        if (!ZoneHelper.IsDeviceDropFireZone(device, ray))
        {
            return $"{device.Name}: не подходит к алгоритму {ray.Algorithm} зоны {ray.Name}";
        }

        if (device.LinkZoneCount >= device.MaxLogicalElement)
        {
            return $"{device.Name}: уже в {device.LinkZoneCount} из {device.MaxLogicalElement} зон";
        }

        var element = new LogicalElement { Device = device, Parent = zone };
        zone.Children.Add(element);
        device.LogicalElements.Add(element);
        ZoneHelper.UpdateAlarmStateDevice(device, ray);
        Manager.AddLogicalElements([element], true);
        return null;
    }
}
