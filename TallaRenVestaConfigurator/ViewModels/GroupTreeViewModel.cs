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
/// The groups screen (GroupTreeUserControl): each panel's groups (and the general groups) with
/// their exits, which hang under the group's node of devices.
/// </summary>
public sealed partial class GroupTreeViewModel(IRepositoryManager manager) : ZoneTreeViewModel(manager)
{
    public override string Name => ResManager.Groups;

    protected override bool IsZone(LogicalElement element) => element.Group is not null;

    protected override LogicalElement AddZone(Panel panel, LogicalElement panelElement)
    {
        var address = panelElement.GetAddress([]);
        var group = new Group { Type = EZoneExitType.AddressableArea, Name = $"{ResManager.Group} {address}", Address = address, ParentPanel = panel };
        var element = new LogicalElement { Group = group, Parent = panelElement };
        group.LogicalElement = element;
        panel.Groups.Add(group);
        panelElement.Children.Add(element);
        Manager.AddGroups([group], [element]);
        return element;
    }

    protected override void RemoveZones(List<LogicalElement> elements)
    {
        var zones = elements.Select(element => element.Group!).ToList();
        Manager.RemoveGroups(elements);
        zones.ForEach(zone => zone.ParentPanel?.Groups.Remove(zone));
    }

    /// <summary>
    /// A group takes exits (a general group the ones ZoneHelper allows), each once and while it
    /// has a zone left; they go under the group's node of devices, made with the first one.
    /// </summary>
    protected override string? Link(Device device, LogicalElement zone)
    {
        var group = zone.Group!;
        var devicesNode = zone.Children.FirstOrDefault(item => item.GroupDevice != EGroupDevice.None);
        if (!device.IsExitDevice || devicesNode?.Children.Any(item => item.Device == device) == true)
        {
            return $"{device.Name}: не добавляется в {group.Name}";
        }

        if (group.IsGeneralGroup && !ZoneHelper.IsDeviceDropGeneralGroup(device, group))
        {
            return $"{device.Name}: не подходит к общей группе {group.Name}";
        }

        if (!group.IsGeneralGroup && device.LinkZoneCount >= device.MaxLogicalElement)
        {
            return $"{device.Name}: уже в {device.LinkZoneCount} из {device.MaxLogicalElement} зон";
        }

        var added = new List<LogicalElement>();
        if (devicesNode is null)
        {
            devicesNode = new LogicalElement { GroupDevice = EGroupDevice.Single, Parent = zone };
            zone.Children.Add(devicesNode);
            added.Add(devicesNode);
        }

        var element = new LogicalElement { Device = device, Parent = devicesNode };
        devicesNode.Children.Add(element);
        device.LogicalElements.Add(element);
        added.Add(element);
        Manager.AddLogicalElements(added, true);
        zone.Validate();
        return null;
    }
}
