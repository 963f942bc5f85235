/*
 * Keeps in-memory observable collections of a configuration's devices, logical elements,
 * descriptions, access keys, keyboards, global tactics and scripts in step with a set of typed
 * repositories. The constructor loads everything once from the repositories, runs validation and
 * numbering passes in parallel tasks, and blocks until they all finish. Each Add or Remove method
 * then writes to the matching repository and updates the in-memory collections and the
 * parent–child links between entities, often revalidating the touched entity and its parent.
 * Removals of devices, rays and groups first collect a whole subtree through private helpers and
 * then detach it in stages.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Models.ScriptComponents;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Common.Interfaces;

namespace TallaRen.Vesta.Vesta.DB
{
    public sealed class RepositoryManager : IRepositoryManager
    {
        /// <summary>
        /// One repository per entity type. Each Add or Remove method below pairs a call on one of
        /// these with the matching change to the public collections and entity links, so a new
        /// operation has to update both sides.
        /// </summary>
        private readonly IRepository<Device> devicesRepository;
        private readonly IRepository<LogicalElement> logicalElementsRepository;
        private readonly IRepository<Description> descriptionRepository;
        private readonly IRepository<AccessKey> accessKeysRepository;
         private readonly IRepository<Keyboard> keyboardRepository;
        private readonly IRepository<Key> keyRepository;
        private readonly IRepository<Led> ledRepository;
        private readonly IRepository<PublicLed> publicLedRepository;
        private readonly IRepository<Section> sectionRepository;
        private readonly IRepository<Tactic> tacticRepository;
        private readonly IRepository<TacticElement> tacticElementRepository;
        private readonly IRepository<Ray> raysRepository;
        private readonly IRepository<Group> groupsRepository;
        private readonly IRepository<Script> scriptRepository;
        private readonly IRepository<ScriptElement> scriptElementRepository;
        private readonly IRepository<ModbusRegister> modbusRegisterRepository;
        private readonly IRepository<PooClient> pooClientRepository;
        /// <summary>
        /// The general-setting repository is read once for its first item and is not kept as a
        /// field. The constructor returns only after Task.WaitAll, so all validation has finished
        /// before any other method can be called.
        /// </summary>
        public RepositoryManager(IRepository<Device> devicesRepository, IRepository<LogicalElement> logicalElementsRepository,
            IRepository<GeneralSetting> generalRepository, IRepository<Description> descriptionRepository, IRepository<AccessKey> accessKeysRepository,
            IRepository<Keyboard> keyboardRepository, IRepository<Key> keyRepository, IRepository<Led> ledRepository, IRepository<PublicLed> publicLedRepository,
            IRepository<Section> sectionRepository, IRepository<Tactic> tacticRepository, IRepository<TacticElement> tacticElementRepository,
            IRepository<Ray> raysRepository, IRepository<Group> groupsRepository, IRepository<Script> scriptRepository,
            IRepository<ScriptElement> scriptElementRepository, IRepository<ModbusRegister> modbusRegisterRepository, IRepository<PooClient> pooClientRepository)
        {
            this.devicesRepository = devicesRepository;
            this.logicalElementsRepository = logicalElementsRepository;
            this.descriptionRepository = descriptionRepository;
            this.accessKeysRepository = accessKeysRepository;
            this.keyboardRepository = keyboardRepository;
            this.keyRepository = keyRepository;
            this.ledRepository = ledRepository;
            this.publicLedRepository = publicLedRepository;
            this.sectionRepository = sectionRepository;
            this.tacticRepository = tacticRepository;
            this.tacticElementRepository = tacticElementRepository;
            this.raysRepository = raysRepository;
            this.groupsRepository = groupsRepository;
            this.scriptRepository = scriptRepository;
            this.scriptElementRepository = scriptElementRepository;
            this.modbusRegisterRepository = modbusRegisterRepository;
            this.pooClientRepository = pooClientRepository;
            
            // First() throws InvalidOperationException when the repository holds no general
            // setting, so construction needs at least one row; any further rows are ignored.
            GeneralSetting = generalRepository.Items.First();
            // AllDevices is filled before its validation task starts. Panels below is filtered
            // from the same collection while that task may still be running.
            AllDevices = new SilentObservableCollection<Device>(devicesRepository.Items);
            
            // Each independent pass is started as a task and collected here. Task.WaitAll at the
            // end rethrows any task failure wrapped in an AggregateException, so a failing pass
            // aborts construction.
            List<Task> taskList = new List<Task>();
            Task validateDevicesTask = Task.Run(() =>
            {
                AllDevices.ForEach(item => item.Validate());
            });
            taskList.Add(validateDevicesTask);
            // Devices whose type mode is Panel are cast to Panel. A device reporting that mode
            // without deriving from Panel would make Cast throw InvalidCastException.
            Panels = new ObservableCollection<Panel>(AllDevices.Where(item => item.DeviceType.Mode == EDeviceMode.Panel).Cast<Panel>());
            
            AllLogicalElements = new SilentObservableCollection<LogicalElement>(logicalElementsRepository.Items);
            Task validateLogicalElementsTask = Task.Run(() =>
            {
                AllLogicalElements.ForEach(item => item.Validate());
            });
            taskList.Add(validateLogicalElementsTask);
            // The property pattern keeps elements whose Group is non-null and has IsGeneralGroup
            // set. Elements without a group are skipped rather than dereferenced.
            GeneralGroups = new ObservableCollection<LogicalElement>(AllLogicalElements.Where(item => item.Group is { IsGeneralGroup: true }));
            AllDescriptions = new ObservableCollection<Description>(descriptionRepository.Items);
            AllAccessKeys = new ObservableCollection<AccessKey>(accessKeysRepository.Items);
            Task validateAccessKeysTask = Task.Run(() =>
            {
                AllAccessKeys.ForEach(item => item.Validate());
            });
            taskList.Add(validateAccessKeysTask);
            Keyboards = new ObservableCollection<Keyboard>(keyboardRepository.Items);
            Task validateKeyboardsTask = Task.Run(() =>
            {
                Keyboards.ForEach(item => item.Validate());
            });
            taskList.Add(validateKeyboardsTask);
            // Global tactics are those with no parent panel; panel-bound tactics are reached only
            // through their panel.
            GlobalTactics = new ObservableCollection<Tactic>(tacticRepository.Items.Where(item => item.ParentPanel == null));
            Task setGlobalTacticNumbersTask = Task.Run(() =>
            {
                // Only tactics with GlobalTactic None receive a FlagNumber, taken from the index
                // the ForEach overload passes over the filtered sequence. Tactics with other
                // values therefore consume no numbers. For example, in the order [None, other,
                // None] the two None tactics get consecutive indices.
                GlobalTactics.Where(item => item.GlobalTactic == EGlobalTactic.None).ForEach((tactic, number) =>
                {
                    tactic.FlagNumber = number;
                });
            });
            taskList.Add(setGlobalTacticNumbersTask);
            Scripts = new SilentObservableCollection<Script>(scriptRepository.Items);
            // Script elements are validated straight from the repository rather than from the
            // Scripts collection, so elements of every stored script are covered.
            Task validateScriptElementTask = Task.Run(() =>
            {
                foreach (var scriptElement in scriptElementRepository.Items)
                {
                    scriptElement.Validate();
                }
            });
            taskList.Add(validateScriptElementTask);
            // Link counts are refreshed for every panel collected above. This runs concurrently
            // with the other passes.
            Task setPanelLinkCount = Task.Run(() =>
            {
                foreach (var panel in Panels)
                {
                    panel.UpdateLinkCount();
                }
            });
            taskList.Add(setPanelLinkCount);
            Task.WaitAll(taskList.ToArray());
        }

        public GeneralSetting GeneralSetting { get; }

        public SilentObservableCollection<Device> AllDevices { get; }

        public ObservableCollection<Panel> Panels { get; }

        public SilentObservableCollection<LogicalElement> AllLogicalElements { get; }

        public ObservableCollection<LogicalElement> GeneralGroups { get; }

        public ObservableCollection<Description> AllDescriptions { get; }

        public ObservableCollection<AccessKey> AllAccessKeys { get; }
        
        public ObservableCollection<Tactic> GlobalTactics { get; }

        public ObservableCollection<Keyboard> Keyboards { get; }

        public SilentObservableCollection<Script> Scripts { get; }

        /// <summary>
        /// Writes to the repository first and then to the bound collection. There is no duplicate
        /// check, so adding the same description twice leaves two entries in AllDescriptions.
        /// </summary>
        public void AddDescription(Description description)
        {
            descriptionRepository.Add(description);
            AllDescriptions.Add(description);
        }
        
        /// <summary>
        /// Each item is removed from the repository by its ElementGuid and from AllDescriptions by
        /// reference. An item missing from the collection is skipped by Remove, which returns
        /// false.
        /// </summary>
        public void RemoveDescription(List<Description> descriptions)
        {
            descriptions.ForEach(item =>
            {
                descriptionRepository.Remove(item.ElementGuid);
                AllDescriptions.Remove(item);
                
            });
        }

        public void AddAccessKey(AccessKey accessKey)
        {
            accessKeysRepository.Add(accessKey);
            AllAccessKeys.Add(accessKey);
        }

        /// <summary>
        /// Follows the same pattern as RemoveDescription: removal is keyed by ElementGuid for the
        /// repository and by reference for AllAccessKeys.
        /// </summary>
        public void RemoveAccessKey(List<AccessKey> accessKeys)
        {
            accessKeys.ForEach(item =>
            {
                accessKeysRepository.Remove(item.ElementGuid);
                AllAccessKeys.Remove(item);
                
            });
        }

        /// <summary>
        /// Only devices whose ElementGuid is still Guid.Empty are treated as new. They are stored
        /// along with their type-specific child entities, attached to GeneralSetting, and given a
        /// logical element if they have none. Existing devices are only pruned of zone elements,
        /// and only when inactive. Every device in the input is then revalidated along with its
        /// parent and parent panel.
        /// </summary>
        public void AddNewDevices(IEnumerable<Device> devices)
        {
            // The new-device list is taken before the loop, so it is fixed before any repository
            // call runs. It feeds the single AddRange into AllDevices after the loop.
            List<Device> newDevices = devices.Where(item => item.ElementGuid == Guid.Empty).ToList();
            List<Panel> panels = new List<Panel>();
            List<Keyboard> keyboards = new List<Keyboard>();
            // devices is enumerated a second time here. Passing a list keeps both passes over the
            // same items.
            devices.ForEach(device =>
            {
                if (device.ElementGuid == Guid.Empty)
                {
                    devicesRepository.Add(device);
                    switch (device.DeviceType.Mode)
                    {
                        case EDeviceMode.KeyBoard:
                            // A keyboard device without a Keyboard object is stored as a plain
                            // device only. When it has one, the keyboard is stored with all its
                            // keys, LEDs, sections and public LEDs, and is added to Keyboards
                            // after the loop.
                            if (device.Keyboard != null)
                            {
                                keyboardRepository.Add(device.Keyboard);
                                keyboards.Add(device.Keyboard);
                                keyRepository.AddRange(device.Keyboard.Keys.ToList());
                                ledRepository.AddRange(device.Keyboard.Leds.ToList());
                                sectionRepository.AddRange(device.Keyboard.Sections.ToList());
                                publicLedRepository.AddRange(device.Keyboard.PublicLeds.ToList());
                                device.Keyboard.Validate();
                            }
                            break;
                        case EDeviceMode.Panel:
                            // Panels are collected here and appended to Panels after the loop. The
                            // as-cast yields null for a device that is not a Panel.
                            panels.Add(device as Panel);
                            break;
                        case EDeviceMode.Modbus:
                            modbusRegisterRepository.AddRange((device as Modbus)?.ModbusRegisters.ToList());
                            break;
                        case EDeviceMode.POO:
                            pooClientRepository.AddRange((device as PooDevice)?.PooClients.ToList());
                            break;
                    }
                    // The device and the shared setting are linked both ways. RemoveDevices later
                    // undoes this through GeneralSetting.Devices.
                    device.Setting = GeneralSetting;
                    GeneralSetting.Devices.Add(device);
                    // A device arriving without logical elements gets one from AddLogicalElement.
                    // Devices that already carry logical elements keep them, and those are not
                    // added to AllLogicalElements here.
                    if (device.LogicalElements.Count == 0)
                    {
                        AddLogicalElement(device);
                    }
                }
                else
                {
                    // An existing but inactive device loses its logical elements whose parent has
                    // no device. Active existing devices are only revalidated.
                    if (!device.Active)
                    {
                        RemoveDeviceInZone(device);
                    }
                }
                // Validation runs for new and existing devices alike, followed by the parent and
                // the parent panel when they are present.
                device.Validate();
                device.Parent?.Validate();
                device.ParentPanel?.Validate();
            });
            // Each bound collection is extended once after the loop rather than item by item.
            AllDevices.AddRange(newDevices);
            Panels.AddRange(panels);
            Keyboards.AddRange(keyboards);

        }

        /// <summary>
        /// Unlike AddNewDevices, this stores a single device without checking its ElementGuid. It
        /// also skips type-specific child entities and does not link the device to GeneralSetting.
        /// </summary>
        public void AddDevice(Device device)
        {
            devicesRepository.Add(device);
            if (device.LogicalElements.Count == 0)
            {
                AddLogicalElement(device);
            }
            AllDevices.Add(device);
        }

        /// <summary>
        /// Only elements whose parent has no device are removed: from the repository, from
        /// AllLogicalElements and from the device's own list. ToList copies the selection first, so
        /// removing from device.LogicalElements does not disturb the enumeration. An element with a
        /// null Parent throws in the filter.
        /// </summary>
        public void RemoveDeviceInZone(Device device)
        {
            device.LogicalElements.Where(item => item.Parent.Device == null).ToList().ForEach(item =>
            {
                logicalElementsRepository.Remove(item.ElementGuid);
                AllLogicalElements.Remove(item);
                device.LogicalElements.Remove(item);
            });
        }

        /// <summary>
        /// Every element is validated only after both AddRange calls have run. Setting
        /// isParentValidate also revalidates each element's parent when it has one.
        /// </summary>
        public void AddLogicalElements(List<LogicalElement> logicalElements, bool isParentValidate)
        {
            logicalElementsRepository.AddRange(logicalElements);
            AllLogicalElements.AddRange(logicalElements);
            logicalElements.ForEach(logicalElement =>
            {
                logicalElement.Validate();
                if (isParentValidate)
                {
                    logicalElement.Parent?.Validate();
                }
            });
        }

        /// <summary>
        /// The element is first detached from its parent. It and the items Expand yields over
        /// Children are then dropped from their device's list and from AllLogicalElements. Only the
        /// starting element's ElementGuid is removed from the repository.
        /// </summary>
        public void RemoveLogicalElement(LogicalElement logicalElement)
        {
            logicalElement.Parent?.Children.Remove(logicalElement);
            new[] { logicalElement }.Expand(item => item.Children).ForEach(item =>
            {
                item.Device?.LogicalElements.Remove(item);
                AllLogicalElements.Remove(item);
            });
            logicalElementsRepository.Remove(logicalElement.ElementGuid);
        }

        /// <summary>
        /// The tactic goes to the repository and to GlobalTactics. No FlagNumber is assigned here,
        /// because numbering happens only in the constructor.
        /// </summary>
        public void AddGlobalTactic(Tactic tactic)
        {
            tacticRepository.Add(tactic);
            GlobalTactics.Add(tactic);
        }

        public void RemoveGlobalTactics(List<Tactic> tactics)
        {
            tactics.ForEach(tactic =>
            {
                tacticRepository.Remove(tactic.ElementGuid);
                GlobalTactics.Remove(tactic);
            });
        }

        /// <summary>
        /// Panel-bound tactics join their panel's Tactics rather than GlobalTactics. ParentPanel
        /// must be set, or the first line throws.
        /// </summary>
        public void AddTactic(Tactic tactic)
        {
            tactic.ParentPanel.Tactics.Add(tactic);
            tacticRepository.Add(tactic);
        }

        /// <summary>
        /// ParentPanel must be non-null for every tactic in the list.
        /// </summary>
        public void RemoveTactics(List<Tactic> tactics)
        {
            tactics.ForEach(item =>
            {
                item.ParentPanel.Tactics.Remove(item);
                tacticRepository.Remove(item.ElementGuid);
            });
        }

        /// <summary>
        /// A tactic element is linked into both its logical element and its tactic before it is
        /// stored. RemoveTacticElement undoes both links in the same order.
        /// </summary>
        public void AddTacticElement(TacticElement tacticElement)
        {
            tacticElement.LogicalElement.TacticElements.Add(tacticElement);
            tacticElement.Tactic.TacticElements.Add(tacticElement);
            tacticElementRepository.Add(tacticElement);
        }

        public void RemoveTacticElement(TacticElement tacticElement)
        {
            tacticElement.LogicalElement.TacticElements.Remove(tacticElement);
            tacticElement.Tactic.TacticElements.Remove(tacticElement);
            tacticElementRepository.Remove(tacticElement.ElementGuid);
        }

        /// <summary>
        /// Rays and the logical elements that represent them are stored together. Each element is
        /// validated after both AddRange calls, followed by its parent.
        /// </summary>
        public void AddRays(List<Ray> rays, List<LogicalElement> logicalElements)
        {
            raysRepository.AddRange(rays);
            logicalElementsRepository.AddRange(logicalElements);
            AllLogicalElements.AddRange(logicalElements);
            logicalElements.ForEach(item =>
            {
                item.Validate();
                item.Parent?.Validate();
            });
        }

        /// <summary>
        /// Removal runs in stages. First every affected element is collected through
        /// GetChildrenElement and dropped from AllLogicalElements. Then the top elements are
        /// detached from their parents, and devices and tactics are unlinked for all affected
        /// elements. Last, repository rows are deleted: a top element with a Ray deletes its own
        /// ray and those of its direct children, and one without a Ray is deleted as a logical
        /// element.
        /// </summary>
        public void RemoveRays(List<LogicalElement> logicalElements)
        {
            var descendant = logicalElements.SelectMany(GetChildrenElement).ToList();
            AllLogicalElements.RemoveRange(descendant);
            logicalElements.ForEach(element => element.Parent?.Children.Remove(element));
            descendant.ForEach(item =>
            {
                item.Device?.LogicalElements.Remove(item);
                // Each tactic element is taken out of its tactic's list; the logical element's own
                // TacticElements list is left as it is.
                item.TacticElements.ForEach(i => i.Tactic.TacticElements.Remove(i));
            });
            logicalElements.ForEach(element =>
            {
                if (element.Ray != null)
                {
                    element.Children.ForEach(item =>
                    {
                        if (item.Ray != null)
                        {
                            raysRepository.Remove(item.Ray.ElementGuid);
                        }
                    });
                    raysRepository.Remove(element.Ray.ElementGuid);
                }
                else
                {
                    logicalElementsRepository.Remove(element.ElementGuid);
                }
            });
        }

        /// <summary>
        /// Returns the element itself plus descendants chosen by kind. For an And ray only direct
        /// children are added; for any other ray type each child is expanded recursively. A group
        /// adds its children and grandchildren, two levels and no deeper. Example: a ray with
        /// children A and B, where A is itself a ray element with child C, yields [ray, A, B] when
        /// the ray is And and [ray, A, C, B] when it is Custom. An element with neither Ray nor
        /// Group yields only itself.
        /// </summary>
        private static IEnumerable<LogicalElement> GetChildrenElement(LogicalElement element)
        {
            var descendants = new List<LogicalElement>{element};
            if (element.Ray != null)
            {
                descendants.AddRange(element.Ray.ERayType == ERayType.And ? element.Children : element.Children.SelectMany(GetChildrenElement));
            }

            if (element.Group == null)
            {
                return descendants;
            }

            descendants.AddRange(element.Children);
            descendants.AddRange(element.Children.SelectMany(item => item.Children));
            return descendants;
        }

        /// <summary>
        /// Uses the same storage and validation order as AddRays, with groups in place of rays.
        /// </summary>
        public void AddGroups(List<Group> groups, List<LogicalElement> logicalElements)
        {
            groupsRepository.AddRange(groups);
            logicalElementsRepository.AddRange(logicalElements);
            AllLogicalElements.AddRange(logicalElements);
            logicalElements.ForEach(item =>
            {
                item.Validate();
                item.Parent?.Validate();
            });
        }

        /// <summary>
        /// Performs the same staged removal as RemoveRays. A top element with a Group calls
        /// Group.Remove and then deletes the group by its ElementGuid; otherwise the element itself
        /// is deleted from the logical-element repository.
        /// </summary>
        public void RemoveGroups(List<LogicalElement> logicalElements)
        {
            var descendant = logicalElements.SelectMany(GetChildrenElement).ToList();
            AllLogicalElements.RemoveRange(descendant);
            logicalElements.ForEach(element => element.Parent?.Children.Remove(element));
            descendant.ForEach(item =>
            {
                item.Device?.LogicalElements.Remove(item);
                item.TacticElements.ForEach(i => i.Tactic.TacticElements.Remove(i));
            });
            logicalElements.ForEach(element =>
            {
                if (element.Group != null)
                {
                    element.Group.Remove();
                    groupsRepository.Remove(element.Group.ElementGuid);
                }
                else
                {
                    logicalElementsRepository.Remove(element.ElementGuid);
                }
            });
        }

        public void AddScript(Script script)
        {
            scriptRepository.Add(script);
            Scripts.Add(script);
        }

        /// <summary>
        /// For each script, the ElementsList of every action and every condition element is
        /// replaced with an empty list. The operator script element is then deleted by its
        /// ElementGuid. All the scripts leave Scripts in one RemoveRange at the end.
        /// </summary>
        public void RemoveScripts(List<Script> scripts)
        {
            foreach (var script in scripts)
            {
                foreach (var action in script.Actions)
                {
                    action.ElementsList = new List<object>();
                }
                foreach (var conditionScriptElement in script.GetConditionScriptElements())
                {
                    conditionScriptElement.ElementsList = new List<object>();
                }
                scriptElementRepository.Remove(script.OperatorScriptElement.ElementGuid);
            }
            Scripts.RemoveRange(scripts);
        }

        /// <summary>
        /// The element is stored before validation, so validation runs on an element that is
        /// already in the repository.
        /// </summary>
        public void AddScriptElement(ScriptElement scriptElement)
        {
            scriptElementRepository.Add(scriptElement);
            scriptElement.Validate();
        }

        /// <summary>
        /// The element drops its light entity and its ElementsList is emptied. It is then detached
        /// from its owner by type: condition and logic-operator elements leave their parent's
        /// ScriptElements, and action elements leave their script's Actions. Any other type skips
        /// detachment but is still deleted from the repository.
        /// </summary>
        public void RemoveScriptElement(ScriptElement scriptElement)
        {
            scriptElement.RemoveLightEntity();
            scriptElement.ElementsList = new List<object>();
            switch (scriptElement)
            {
                case ConditionScriptElement c:
                    c.ParentElement.ScriptElements.Remove(c);
                    break;
                case LogicOperatorScriptElement l:
                    l.ParentElement.ScriptElements.Remove(l);
                    break;
                case ActionScriptElement action:
                    action.ActionScript.Actions.Remove(action);
                    break;
            }
            scriptElementRepository.Remove(scriptElement.ElementGuid);
        }

        public void Save()
        {
            // The save runs to its end, so a failure reaches the caller as an exception.
            devicesRepository.Save();
        }

        /// <summary>
        /// Builds the default logical element for a device, named and addressed like it and
        /// parented to the first logical element of the device's parent device. First throws if
        /// that parent device has none. The new element joins the parent's Children before the
        /// parent is revalidated. It is then registered on the device, in the repository and in
        /// AllLogicalElements.
        /// </summary>
        private void AddLogicalElement(Device device)
        {
            var deviceLogical = new LogicalElement()
            { 
                Device = device, 
                Name = device.Name,
                AddressString = device.AddressString,
                Parent = device.Parent?.LogicalElements.First(),
            };
            deviceLogical.Parent?.Children.Add(deviceLogical);
            deviceLogical.Validate();
            deviceLogical.Parent?.Validate();
            device.LogicalElements.Add(deviceLogical);
            logicalElementsRepository.Add(deviceLogical);
            AllLogicalElements.Add(deviceLogical);
        }

        /// <summary>
        /// Works on the subtree returned by GetChildrenDevice. Those devices leave AllDevices,
        /// GeneralSetting.Devices, Keyboards and Panels, and their logical elements are unhooked
        /// from their parents and collected through GetElements. Only after that are
        /// duplicate-error peers revalidated and repository rows deleted.
        /// </summary>
        public void RemoveDevices(List<Device> devices)
        {
            var descendant = devices.SelectMany(GetChildrenDevice).ToList();
            AllDevices.RemoveRange(descendant);
            GeneralSetting.Devices.RemoveRange(descendant);
            var allRemoveLogicalElements = new List<LogicalElement>();
            descendant.ForEach(device =>
            {
                if (device.Keyboard != null)
                {
                    Keyboards.Remove(device.Keyboard);
                }
                if (device is Panel panel)
                {
                    Panels.Remove(panel);
                }
                device.LogicalElements.ForEach(it => it.Parent?.Children.Remove(it));
                allRemoveLogicalElements.AddRange(GetElements(device));
            });
            AllLogicalElements.RemoveRange(allRemoveLogicalElements);
            // Only the top devices passed in are detached from their parent and parent panel.
            // Their descendants keep their links to those top devices.
            devices.ForEach(item => item.Parent?.Children.Remove(item));
            devices.ForEach(item => item.ParentPanel?.ChildrenDevices.Remove(item));
            // This runs after the devices have left GeneralSetting.Devices, so peers found there
            // are revalidated without the removed device in that list.
            descendant.ForEach(SetDevicesErrorForLogicalElements);
            // Multi-input modules stay in the device repository. GetChildrenDevice returns nothing
            // for one passed in directly, so a module reaches this check only as a descendant
            // collected from another device.
            descendant.ForEach(item =>
            {
                if (DeviceTypeHelper.IsMultiInputModule(item.Type))
                {
                    return;
                }
                devicesRepository.Remove(item.ElementGuid);
            });
        }
        
        /// <summary>
        /// A non-panel device contributes only its own logical elements. A panel contributes each
        /// logical element together with what Expand yields over Children, plus the logical element
        /// of every ray it owns. Union drops duplicates, so a ray element already reached through
        /// the tree is listed once.
        /// </summary>
        private static IEnumerable<LogicalElement> GetElements(Device device)
        {
            if (device.DeviceType.Mode != EDeviceMode.Panel)
            {
                return device.LogicalElements;
            }
            return device.LogicalElements.SelectMany(logicalElement => new[] {logicalElement}.Expand(i => i.Children)).Union((device as Panel)?.Rays.Select(item => item.LogicalElement) ?? new List<LogicalElement>());
        }

        /// <summary>
        /// A multi-input module yields nothing, so RemoveDevices removes only its parent links. A
        /// panel yields itself and what Expand gives over Children. Any other device yields itself
        /// and its direct children only: a device with child D, where D has child E, yields
        /// [device, D] and leaves E out.
        /// </summary>
        private static IEnumerable<Device> GetChildrenDevice(Device device)
        {
            if (DeviceTypeHelper.IsMultiInputModule(device.Type))
            {
                return new List<Device>();
            }
            if (device.DeviceType.Mode == EDeviceMode.Panel)
            {
                return new[] {device}.Expand(dev => dev.Children);
            }
            var descendants = new List<Device>{device};
            if (device.Children.Any())
            {
                descendants.AddRange(device.Children);
            }
            return descendants;
        }

        /// <summary>
        /// Adds the global tactics whose GlobalTactic is None to the root logical elements whose
        /// ray type is Custom, and returns true while the sum stays below 32. For example, 20
        /// tactics and 11 custom rays give 31 and true, while 20 and 12 give 32 and false.
        /// </summary>
        public bool CheckFlagCount()
        {
            return GlobalTactics.Count(item => item.GlobalTactic == EGlobalTactic.None) +
                   AllLogicalElements.Count(item => item.Parent == null && item.Ray?.ERayType == ERayType.Custom) <
                   32;
        }

        /// <summary>
        /// The register and client methods touch only their repositories. The owning Modbus or
        /// PooDevice lists are left to the caller.
        /// </summary>
        public void RemoveRegister(ModbusRegister register)
        {
            modbusRegisterRepository.Remove(register.ElementGuid);
        }        
        
        public void AddRegister(ModbusRegister register)
        {
            modbusRegisterRepository.Add(register);
        }

        public void RemovePooClient(PooClient client)
        {
            pooClientRepository.Remove(client.ElementGuid);
        }        
        
        public void AddPooClient(PooClient client)
        {
            pooClientRepository.Add(client);
        }

        /// <summary>
        /// When a removed device held a critical "already taken" error, other devices still flagged
        /// critical for the same value are revalidated, each with a fresh CustomErrorInfo. Serial
        /// numbers are compared among siblings when the parent has type Keyboard_KeysBoardType, and
        /// across GeneralSetting.Devices otherwise. For a root device, addresses are compared among
        /// root devices. For any other device they are compared among the parent panel's non-root
        /// children, so a non-root device here needs a ParentPanel.
        /// </summary>
        private void SetDevicesErrorForLogicalElements(Device device)
        {
            if (device.Errors.TryGetValue(nameof(Device.SerialNumber), out var serialNumberError) &&
                serialNumberError.ErrorType == ErrorType.Critical &&
                serialNumberError.ErrorText.Contains(ResManager.SerialNumberIsAlreadyTaken))
            {
                (device.Parent?.Type == EDeviceType.Keyboard_KeysBoardType ? device.Parent.Children : GeneralSetting.Devices)?.Where(item => item.ElementGuid != device.ElementGuid && item.SerialNumber == device.SerialNumber && item.Errors.ContainsKey(nameof(Device.SerialNumber)) && item.Errors[nameof(Device.SerialNumber)].ErrorType == ErrorType.Critical).ForEach(item =>
                {
                    item.ValidateSerialNumber(new Models.CustomErrorInfo());
                });
            }
            if (device.Errors.TryGetValue(nameof(Device.AddressString), out var errorInfo) && errorInfo.ErrorType == ErrorType.Critical && errorInfo.ErrorText.Contains(ResManager.AddressIsAlreadyTaken))
            {
                if (device.DeviceType.IsRootDevice)
                {
                    GeneralSetting.Devices.Where(item => item.DeviceType.IsRootDevice && item.ElementGuid != device.ElementGuid && item.Address == device.Address && item.Errors.ContainsKey(nameof(Device.AddressString)) && item.Errors[nameof(Device.AddressString)].ErrorType == ErrorType.Critical).ForEach(item => item.ValidateAddress(new Models.CustomErrorInfo()));
                }
                else
                {
                    device.ParentPanel.ChildrenDevices.Where(item => !item.DeviceType.IsRootDevice && item.ElementGuid != device.ElementGuid && item.Address != null && item.Address == device.Address && item.Errors.ContainsKey(nameof(Device.AddressString))
                                       && item.Errors[nameof(Device.AddressString)].ErrorType == ErrorType.Critical).ForEach(item => item.ValidateAddress(new Models.CustomErrorInfo()));
                }
            }
        }
    }
}
