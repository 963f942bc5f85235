/*
 * Declares the repository contract: a single GeneralSetting, collections of devices, panels,
 * logical elements, general groups, descriptions, access keys, global tactics, keyboards and
 * scripts, and paired add and remove operations for each entity kind, including Modbus registers
 * and PooClient entries. Save is declared on its own, apart from the add and remove methods.
 */
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TallaRen.Vesta.Vesta.DB;

public interface IRepositoryManager
{
    //PROPERTIES
    GeneralSetting GeneralSetting { get; }
    /// <summary>
    /// Devices, logical elements and scripts use SilentObservableCollection, while the other
    /// collections are plain ObservableCollection, which raises CollectionChanged on each add or
    /// remove.
    /// </summary>
    SilentObservableCollection<Device> AllDevices { get; }
    ObservableCollection<Panel> Panels { get; }
    SilentObservableCollection<LogicalElement> AllLogicalElements { get; }
    ObservableCollection<LogicalElement> GeneralGroups { get; }
    ObservableCollection<Description> AllDescriptions { get; }
    ObservableCollection<AccessKey> AllAccessKeys { get; }
    ObservableCollection<Tactic> GlobalTactics { get; }
    ObservableCollection<Keyboard> Keyboards { get; }
    SilentObservableCollection<Script> Scripts { get; }


    //METHOD
    void AddDescription(Description description);
    void RemoveDescription(List<Description> descriptions);
    void AddAccessKey(AccessKey accessKey);
    void RemoveAccessKey(List<AccessKey> accessKeys);
    void AddNewDevices(IEnumerable<Device> devices);
    void AddDevice(Device device);
    void RemoveDevices(List<Device> devices);
    void RemoveDeviceInZone(Device device);
    void AddLogicalElements(List<LogicalElement> logicalElements, bool isParentValidate);
    void RemoveLogicalElement(LogicalElement logicalElement);
    void AddGlobalTactic(Tactic tactic);
    void RemoveGlobalTactics(List<Tactic> tactics);
    void AddTactic(Tactic tactic);
    void RemoveTactics(List<Tactic> tactics);
    void AddTacticElement(TacticElement tacticElement);
    void RemoveTacticElement(TacticElement tacticElement);
    /// <summary>
    /// Rays and groups are added together with their logical elements, but removed by passing only
    /// the logical elements.
    /// </summary>
    void AddRays(List<Ray> rays, List<LogicalElement> logicalElements);
    void RemoveRays(List<LogicalElement> logicalElements);
    void AddGroups(List<Group> groups, List<LogicalElement> logicalElements);
    void RemoveGroups(List<LogicalElement> logicalElements);
    void AddScript(Script script);
    void RemoveScripts(List<Script> scripts);
    /// <summary>
    /// ScriptElement is qualified with Entities.Base because that namespace is not imported here;
    /// the name resolves relative to TallaRen.Vesta.Vesta.DB.
    /// </summary>
    void AddScriptElement(Entities.Base.ScriptElement scriptElement);
    void RemoveScriptElement(Entities.Base.ScriptElement scriptElement);
    void Save();
    
    bool CheckFlagCount();
    void RemoveRegister(ModbusRegister register);
    void AddRegister(ModbusRegister register);
    void RemovePooClient(PooClient register);
    void AddPooClient(PooClient register);
}
