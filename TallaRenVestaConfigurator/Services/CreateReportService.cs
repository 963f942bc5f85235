using System.Collections.Generic;
using System.Linq;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class CreateReportService : ICreateReportService
{
    /// <summary>
    /// Counts the real devices (group rows that stand for no device are left out): by type over
    /// the whole configuration, and for each panel a row of the panel followed by one row a type
    /// of the devices under it.
    /// </summary>
    public (Dictionary<EDeviceType, int> Systems, List<PanelDevice> Panels) CountDeviceTypes(IRepositoryManager manager)
    {
        var devices = manager.AllDevices.Where(item => !DeviceTypeHelper.IsFakeDevice(item.Type)).ToList();
        var systems = devices.GroupBy(item => item.Type).ToDictionary(group => group.Key, group => group.Count());
        var panels = new List<PanelDevice>();
        foreach (var panel in manager.Panels)
        {
            panels.Add(new PanelDevice { Id = panel.Id, Type = panel.Name, Number = 1 });
            panels.AddRange(devices.Where(item => item.ParentPanel == panel)
                .GroupBy(item => item.Type)
                .Select(group => new PanelDevice { ParentId = panel.Id, Type = group.First().Name, Number = group.Count() }));
        }

        return (systems, panels);
    }
}
