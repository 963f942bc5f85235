using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB;

namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface ICreateReportService
{
    /// <summary>
    /// Counts the configuration's devices by type, for the whole system and per panel.
    /// </summary>
    (Dictionary<EDeviceType, int> Systems, List<PanelDevice> Panels) CountDeviceTypes(IRepositoryManager manager);
}
