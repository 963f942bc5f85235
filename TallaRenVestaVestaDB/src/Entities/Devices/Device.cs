/*
 * Models one configuration device in a tree of panels, modules, fake grouping devices and their
 * children, and keeps related state in step whenever a property changes. Most setters go through
 * the Set override: it returns false on an unchanged value and, for non-fake devices, records undo
 * history first. After a real change, a setter cascades the new value to the parent, the children
 * or sibling devices, rebuilds the short TextForLoading label and revalidates. Validation results
 * are stored per property in Errors. Serial number and address validation re-run on peer devices
 * when a duplicate appears or disappears, then push configuration validation up the parent chain.
 * LightRelatedElement and UnsubscribeLightElement mark related sections, keyboards, rays and
 * logical elements for highlighting and attach or detach change handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;
using Avalonia.Media;
using Newtonsoft.Json;
using Brushes = Avalonia.Media.Brushes;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

/// <summary>
/// Code in this class checks for the EntryDevice, ExitDevice and Panel subtypes to add behaviour,
/// such as default settings, label lists and address propagation.
/// </summary>
public class Device : Entity, ISortPriority, ISvgImage, IPrototype<Device>, IAddress, ILightEntity
{
    /// <summary>
    /// Creates every collection before any handler is attached, so the handlers never see a null
    /// collection.
    /// </summary>
    public Device()
    {
        Children = new SilentObservableCollection<Device>();
        LogicalElements = new ObservableCollection<LogicalElement>();
        ShowMsgRootPanels = new ObservableCollection<Panel>();
        LeakageSections = new ObservableCollection<Section>();
        DoorSections = new ObservableCollection<Section>();
        DoneOkSections = new ObservableCollection<Section>();
        ExitsRays = new ObservableCollection<Ray>();

        LogicalElements.CollectionChanged += LogicalElements_OnCollectionChanged;
        // ExitsRays shares the LogicalElements handler because LinkZoneCount and FullLinkZoneCount
        // depend on both collections.
        ExitsRays.CollectionChanged += LogicalElements_OnCollectionChanged;
        Children.CollectionChanged += Children_OnCollectionChanged;
    }

    private bool active;
    private int? address;
    private string? addressString;
    /// <summary>
    /// Holds 1 while State is true and 0 while it is false, as the State setter assigns it.
    /// </summary>
    private int countNoAddressDevice;
    private Description? description;
    private string? floor;
    private bool isUniqTextForLoading;
    private int? parentId;
    private int? parentPanelId;
    private Keyboard? keyboard;
    private string? nameRoom;
    private string? notation;
    private string? numberRoom;
    private Device? parent;
    private Panel? parentPanel;
    private string? serialNumber;
    private GeneralSetting? setting;
    private bool state;
    private string? textForLoading;
    private bool isCut;

    public int? ParentId
    {
        get => parentId;
        set => Set(ref parentId, value);
    }

    /// <summary>
    /// Editable whenever the device type allows it; otherwise only when an address is assigned and
    /// the type does not make its children read-only.
    /// </summary>
    public bool IsSerialNumberEditable => DeviceType.IsSerialNumberEditable ? true : Address.HasValue && !DeviceType.IsChildrenReadOnly;

    [JsonProperty]
    public EDeviceType Type
    {
        get => type;
        set
        {
            // The rest runs only on a real change. A new type makes the stored errors stale, and
            // it changes which label fields BuildTextForLoading picks.
            if (!Set(ref type, value))
                return;

            Errors.Clear();
            Validate();
            TextForLoading = BuildTextForLoading();

            // A type change resets the subtype's default settings, so values that suited the old
            // type are replaced.
            if (this is EntryDevice entryDevice)
                EntryHelper.SetDefaultSettings(entryDevice);

            if (this is ExitDevice exitDevice)
                ExitHelper.SetDefaultSettings(exitDevice);
        }
    }

    /// <summary>
    /// A keyboard-type device that has no Keyboard object gets a resource name; every other case
    /// uses the enum's display value.
    /// </summary>
    [NotMapped]
    public string Name =>
        Type == EDeviceType.Keyboard && Keyboard is null ? ResManager.Keyboard : EnumHelper.GetDisplayValue(Type);

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? SerialNumber
    {
        get => serialNumber;
        set
        {
            if (!Set(ref serialNumber, value))
                return;

            // Runs before the cascades below, so this device's own error entry reflects the new
            // value before children or the parent react.
            ValidateSerialNumber(new CustomErrorInfo());

            // IsEditSettings depends on SerialNumber; IsEditAddress is refreshed together with it.
            OnPropertiesChanged(nameof(IsEditAddress), nameof(IsEditSettings));

            // A fake device treats a null serial as "0". A non-numeric serial only revalidates the
            // children, so they can pick up a conflict with the new value.
            if (DeviceTypeHelper.IsFakeDevice(Type))
            {
                if (!int.TryParse(serialNumber ?? "0", out int serial))
                {
                    Children.ForEach(ch => ch.ValidateSerialNumber(new CustomErrorInfo()));
                    return;
                }

                // A fake device whose serial is outside its type's range clears every child's
                // serial. Each child assignment re-enters this setter on that child.
                if (serial < DeviceType.MinSerialNumber || serial > DeviceType.MaxSerialNumber)
                {
                    if (Children.Any())
                        Children.ForEach(item => item.SerialNumber = null);

                    return;
                }
            }

            // Branch for a device whose parent is missing or is not a fake device; the else branch
            // handles children of fake devices.
            if (Parent == null || !DeviceTypeHelper.IsFakeDevice(Parent.Type))
            {
                // A non-numeric or out-of-range serial leaves State and the label untouched.
                if (!int.TryParse(serialNumber, out int serial) ||
                    serial < DeviceType.MinSerialNumber ||
                    serial > DeviceType.MaxSerialNumber)
                    return;
                // The State setter can still refuse this, for example when the device is inactive.
                State = true;
                TextForLoading = BuildTextForLoading();

                if (!DeviceTypeHelper.IsDragDeviceAndChildren(Type))
                    return;

                // Gives each child the parent serial plus the child type's minimum. For example,
                // serial 500 and a child minimum of 1 give the child "501".
                Children.ForEach(item => item.SerialNumber = $"{serial + item.DeviceType.MinSerialNumber}");

                // The helper may derive a different serial for this device. It is written to the
                // backing field directly, so no change notification or undo entry is raised and
                // this setter does not run again.
                string? newSerial = DeviceHelper.GetSerialFakeDevice(this);
                if (newSerial == null || newSerial == serialNumber)
                    return;

                serialNumber = newSerial;
                Children.ForEach(ch => ch.ValidateSerialNumber(new CustomErrorInfo()));
            }
            else
            {
                // A child of a fake device first makes the parent recompute its serial from its
                // children; that assignment runs the parent's setter.
                Parent.SerialNumber = DeviceHelper.GetSerialFakeDevice(Parent);

                // A non-numeric serial switches this device off and copies the same text to every
                // sibling, including this device, which then matches and stops.
                if (!int.TryParse(SerialNumber, out int serial))
                {
                    State = false;
                    Parent.Children.ForEach(item => item.SerialNumber = SerialNumber);
                    return;
                }

                // The range check uses the parent type's bounds, not this device's.
                if (serial < Parent.DeviceType.MinSerialNumber || serial > Parent.DeviceType.MaxSerialNumber)
                    return;
                State = true;
                TextForLoading = BuildTextForLoading();

                // Siblings are aligned to the serial's tens by integer division. For example,
                // serial 437 and a sibling minimum of 2 give 437/10*10+2 = "432".
                if (!DeviceTypeHelper.IsDragDeviceAndChildren(Parent.Type))
                    Parent.Children.ForEach(item =>
                        item.SerialNumber = $"{serial / 10 * 10 + item.DeviceType.MinSerialNumber}");
            }
        }
    }

    private EDeviceType type;

    [UndoRedo]
    public int? Address
    {
        get => address;
        set
        {
            // Only a real change rebuilds AddressString, which in turn updates the label and the
            // address errors.
            if (Set(ref address, value))
                ChangeAddressString();
        }
    }

    [UndoRedo]
    [JsonProperty]
    public bool State
    {
        get => state;
        set
        {
            // Switching on is refused when the device is inactive, when a non-fake device has no
            // numeric serial, or when a fake device has no active child with a numeric serial.
            // Switching off is refused while the parent is a panel or multi-input module that is
            // still on.
            if ((value && (!DeviceTypeHelper.IsFakeDevice(Type) && !int.TryParse(SerialNumber, out _) ||
                           DeviceTypeHelper.IsFakeDevice(Type) && Children.Count(item =>
                               item.Active && int.TryParse(item.SerialNumber, out _)) == 0 || !Active)) ||
                (!value && Parent?.Type is EDeviceType.Panel or EDeviceType.MultiInputModule
                    or EDeviceType.MultiInputRelayModule && (Parent?.State ?? true)))
                return;

            if (!Set(ref state, value))
                return;

            // Both computed properties read State, so bound views are told to refresh them.
            OnPropertiesChanged(nameof(VisibleCountDevice), nameof(SystemState));

            // Linked LEDs and keys recompute their blocked flag from the new state.
            LogicalElements.ForEach(item =>
            {
                item.Validate();

                item.LedsDevices.ForEach(led => led.UpdateBlocked());
                item.KeysDevices.ForEach(key => key.UpdateBlocked());
            });

            CountNoAddressDevice = value ? 1 : 0;

            if (State)
            {
                // Active children are switched on together with the parent only when none of them
                // is on yet, in hybrid mode, or for a multi-input module. Otherwise their
                // individual states are kept.
                if (Children.All(item => !item.State) || DeviceType.Mode == EDeviceMode.Hybrid ||
                    Type == EDeviceType.MultiInputModule)
                    Children.ForEach(item =>
                    {
                        if (item.Active)
                            item.State = State;
                    });

                // Switching on propagates upward: the parent's setter runs and in turn switches
                // its own parent on.
                if (Parent != null)
                    Parent.State = true;

                // When every device on a ray is on, the ray's Blocked is set to Disabled. For
                // device groups, the whole group subtree must be on; general groups are skipped,
                // and the return only skips that one element.
                LogicalElements.ForEach(item =>
                {
                    if (item.Parent?.Ray != null)
                    {
                        if (item.Parent.Children.All(it => it.Device.State))
                            item.Parent.Ray.Blocked = EStateBlocked.Disabled;
                    }
                    else if (item.Parent?.GroupDevice is EGroupDevice.Single or EGroupDevice.Multi)
                    {
                        LogicalElement group = item.Parent.Parent;
                        if (group.Group.IsGeneralGroup)
                            return;

                        if (EnumerableEx.Return(group).Expand(it => it.Children).Where(it => it.Device != null).All(it => it.Device.State))
                            group.Group.Blocked = EStateBlocked.Disabled;
                    }
                });

                TextForLoading = BuildTextForLoading();
            }
            else
            {
                // The unblocking below runs only for types that block a ray.
                if (DeviceType.BlockedRay)
                    LogicalElements.ForEach(item =>
                    {
                        if (item.Parent?.Ray != null)
                        {
                            // The ray's Blocked goes back to Enabled once no ray-blocking device
                            // on it is still on.
                            if (item.Parent.Children.Count(it => it.Device.DeviceType.BlockedRay && it.Device.State) ==
                                0)
                                item.Parent.Ray.Blocked = EStateBlocked.Enabled;
                        }
                        else if (item.Parent?.GroupDevice is EGroupDevice.Single or EGroupDevice.Multi)
                        {
                            LogicalElement group = item.Parent.Parent;
                            if (group.Group.IsGeneralGroup)
                                return;

                            if (EnumerableEx.Return(group).Expand(it => it.Children).Where(it => it.Device != null)
                                .All(it => !it.Device.State))
                                group.Group.Blocked = EStateBlocked.Enabled;
                        }
                    });

                // A fake parent switches off once all of its children are off.
                if (Parent != null && DeviceTypeHelper.IsFakeDevice(Parent.Type))
                    if (Parent.Children.All(item => !item.State))
                        Parent.State = false;

                // Each child's setter still applies its own guard when it is switched off.
                Children.ForEach(item => item.State = State);
            }
        }
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? NumberRoom
    {
        get => numberRoom;
        set
        {
            if (!Set(ref numberRoom, value)) return;
            // Aspiration devices pass the room data down to their subtree before the label is
            // rebuilt.
            ChangeChildrenAspirationSettings();
            TextForLoading = BuildTextForLoading();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? NameRoom
    {
        get => nameRoom;
        set
        {
            if (!Set(ref nameRoom, value)) return;
            ChangeChildrenAspirationSettings();
            TextForLoading = BuildTextForLoading();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? Notation
    {
        get => notation;
        set
        {
            if (!Set(ref notation, value)) return;

            TextForLoading = BuildTextForLoading();
        }
    }

    [JsonProperty]
    public bool Active
    {
        get => active;
        set
        {
            if (!Set(ref active, value)) return;

            // State follows Active, but the State guard can keep it false when switching on, for
            // example when no numeric serial is set.
            State = Active;

            // AddressString and both editability flags depend on Active.
            ChangeAddressString();
            TextForLoading = BuildTextForLoading();

            OnPropertiesChanged(nameof(IsEditAddress), nameof(IsEditSettings), nameof(SystemState));
        }
    }

    [UndoRedo]
    [JsonProperty]
    public Description? Description
    {
        get => description;
        set
        {
            if (!Set(ref description, value)) return;

            ChangeChildrenAspirationSettings();
            TextForLoading = BuildTextForLoading();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? Floor
    {
        get => floor;
        set
        {
            if (!Set(ref floor, value)) return;
            ChangeChildrenAspirationSettings();
            TextForLoading = BuildTextForLoading();
        }
    }

    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? TextForLoading
    {
        get => textForLoading;
        set => Set(ref textForLoading, value);
    }

    [UndoRedo]
    [JsonProperty]
    public bool IsUniqTextForLoading
    {
        get => isUniqTextForLoading;
        set
        {
            if (Set(ref isUniqTextForLoading, value))
                TextForLoading = BuildTextForLoading();
        }
    }

    public int? ParentPanelId
    {
        get => parentPanelId;
        set => Set(ref parentPanelId, value);
    }

    public int CountNoAddressDevice
    {
        get => countNoAddressDevice;
        set
        {
            // Compares the old count, read through the getter before Set runs, with the new one.
            // Going from 1 to 3 sets Repeated, going from 3 to 1 sets First, and any other change
            // leaves EAlarm as it is.
            if (DeviceType.IsNeedCheckNoAddressDevice)
            {
                if (this is EntryDevice device)
                {
                    device.EAlarm = CountNoAddressDevice == 1 && value > 1
                        ? EAlarm.Repeated
                        : device.EAlarm;
                    device.EAlarm = value == 1 && CountNoAddressDevice > 1
                        ? EAlarm.First
                        : device.EAlarm;
                }
            }

            // Names of rays with the sequential algorithm are revalidated, because they depend on
            // this count.
            if (Set(ref countNoAddressDevice, value))
                LogicalElements
                    .Where(l => l.Parent?.Ray?.Algorithm == EAlgorithm.Sequential).ForEach(l =>
                    {
                        l.Parent.ValidateName();
                    });
        }
    }

    public Device? Parent
    {
        get => parent;
        set
        {
            if (!Set(ref parent, value))
                return;

            // The label and the address string can depend on the parent, so both are rebuilt.
            TextForLoading = BuildTextForLoading();
            ChangeAddressString();
            OnPropertyChanged(nameof(ParentGuid));
        }
    }

    /// <summary>
    /// Looked up from Type on every read, so it always matches the current Type.
    /// </summary>
    [NotMapped] public IDeviceInfo DeviceType => DeviceInfoHelper.DeviceInfos[Type];

    public GeneralSetting? Setting
    {
        get => setting;
        set
        {
            if (!Set(ref setting, value))
                return;

            // A new Setting changes the peer sets used by validation, so every stored error is
            // recomputed.
            Errors.Clear();
            Validate();
            TextForLoading = BuildTextForLoading();
        }
    }

    public Panel? ParentPanel
    {
        get => parentPanel;
        set
        {
            if (!Set(ref parentPanel, value))
                return;

            // The dotted address uses the panel's address, so it is rebuilt.
            ChangeAddressString();
            OnPropertyChanged(nameof(ParentPanelGuid));
        }
    }

    public Keyboard? Keyboard
    {
        get => keyboard;
        set => Set(ref keyboard, value);
    }

    [NotMapped] public Guid? ParentGuid => Parent?.ElementGuid;

    /// <summary>
    /// Groups and zone groups are shown under their panel; every other device is shown under its
    /// parent device.
    /// </summary>
    public Guid? ParentViewGuid => Type is EDeviceType.Group or EDeviceType.ZoneGroup ? ParentPanelGuid : ParentGuid;

    [NotMapped] public Guid? ParentPanelGuid => ParentPanel?.ElementGuid;

    /// <summary>
    /// Sorting key: panel address times 255 plus the device address. For example, panel 2 and
    /// address 17 give 527. A fake device uses its first addressed child, and the whole value is
    /// null when it has none.
    /// </summary>
    [NotMapped]
    public int? AddressPriority => (ParentPanel?.Address ?? 0) * 255 +
                                   (DeviceTypeHelper.IsFakeDevice(Type) ? Children.FirstOrDefault(it => it.Address.HasValue)?.Address : Address ?? 0);

    [NotMapped]
    public bool IsNoFakeAndNoPanelDevice => !DeviceTypeHelper.IsFakeDevice(Type) && !DeviceType.IsRootDevice;

    public SilentObservableCollection<Device> Children { get; set; }

    /// <summary>
    /// The collection stores info about the configuration of the device addresses
    /// </summary>
    public ObservableCollection<LogicalElement> LogicalElements { get; set; }

    public ObservableCollection<Panel> ShowMsgRootPanels { get; set; }

    /// <summary>
    /// Relationships between the control section (for leakage control) and the current device
    /// </summary>
    public ObservableCollection<Section> LeakageSections { get; set; }

    /// <summary>
    /// Relationships between the door section and the current device
    /// </summary>
    public ObservableCollection<Section> DoorSections { get; set; }

    /// <summary>
    /// Relationships between section and the current success device
    /// </summary>
    public ObservableCollection<Section> DoneOkSections { get; set; }

    /// <summary>
    /// Relationships between the exit and the current device
    /// </summary>
    public ObservableCollection<Ray> ExitsRays { get; set; }

    /// <summary>
    /// Returns the panel's maximum minus its addressed children. For example, a maximum of 127 with
    /// 10 addressed gives 117.
    /// </summary>
    [NotMapped] public int ChildrenBusyAddressCount => MaxPanelChildrenCount - BusyAddressCount;

    /// <summary>
    /// Counts the parent panel's children that have an address; it is 0 without a panel.
    /// </summary>
    [NotMapped]
    public virtual int BusyAddressCount => ParentPanel?.ChildrenDevices.Count(item => item.Address != null) ?? 0;

    /// <summary>
    /// The panel type's limit takes precedence; without a panel the device's own type limit is
    /// used.
    /// </summary>
    [NotMapped] public int MaxPanelChildrenCount => ParentPanel?.DeviceType.MaxChildrenDevice ?? DeviceType?.MaxChildrenDevice ?? 0;
    
    /// <summary>
    /// Equals Max minus (Max minus Busy), which is BusyAddressCount; the example above gives 10.
    /// </summary>
    [NotMapped] public int ChildrenCount => MaxPanelChildrenCount - ChildrenBusyAddressCount;

    /// <summary>
    /// A zone counts its own children; other detectors count their parent's children, so they need
    /// Parent to be set.
    /// </summary>
    [NotMapped]
    public int ChildrenDetectorBusyAddressCount =>
        DeviceTypeHelper.IsVestaDetector(Type)
            ? MaxDetectorChildrenCount - (Type == EDeviceType.Zone ? Children.Count : Parent.Children.Count)
            : 0;

    [NotMapped]
    public int MaxDetectorChildrenCount =>
        DeviceTypeHelper.IsVestaDetector(Type)
            ? Type == EDeviceType.Zone
                ? DeviceType.MaxChildrenDevice
                : Parent.DeviceType.MaxChildrenDevice
            : 0;

    /// <summary>
    /// Works out to the child count used in ChildrenDetectorBusyAddressCount.
    /// </summary>
    [NotMapped] public int DetectorChildrenCount => MaxDetectorChildrenCount - ChildrenDetectorBusyAddressCount;

    /// <summary>
    /// Entry, exit and drag devices may join up to Panel.MaxZonesPerDevice zones unless one of
    /// their elements sits in a general group; an empty list counts as no general group. Other
    /// devices get 1, or 0 when IsNoDragDeviceInZone holds.
    /// </summary>
    [NotMapped]
    public virtual int MaxLogicalElement => (IsExitDevice ||
                                            IsEntryDevice || DeviceTypeHelper.IsDragDeviceAndChildren(Type)) &&
                                            LogicalElements.All(item => item.Parent?.Parent?.Group?.IsGeneralGroup != true)
        ? Panel.MaxZonesPerDevice
        : !DeviceTypeHelper.IsNoDragDeviceInZone(Type)
            ? 1
            : 0;

    [UndoRedo]
    [MaxLength(int.MaxValue)]
    public string? AddressString
    {
        get => addressString;
        set
        {
            if (!Set(ref addressString, value))
                return;

            // ChangeAddress parses the string back into Address, and a fake parent rebuilds its
            // combined range string.
            TextForLoading = BuildTextForLoading();

            ChangeAddress();
            if (Parent is {} parent && DeviceTypeHelper.IsFakeDevice(parent.Type))
                parent.ChangeAddressString();
        }
    }

    /// <summary>
    /// The number of zones to which this device participates
    /// </summary>
    [NotMapped]
    public virtual int LinkZoneCount => LogicalElements.Count(i =>
            i.Parent?.GetMainLogicalElement()?.Device == ParentPanel
            || (i.Parent?.GetMainLogicalElement()?.Group?.IsGeneralGroup ?? false))
        - 1 + ExitsRays.Sum(item => item.GetDevicesInZone());

    /// <summary>
    /// All logical elements minus one, plus the devices on exit rays. For example, 3 elements and
    /// rays holding 2 devices give 4.
    /// </summary>
    [NotMapped] public virtual int FullLinkZoneCount => LogicalElements.Count - 1 + ExitsRays.Sum(item => item.GetDevicesInZone());

    public virtual Device CreateDeepCopy()
    {
        // The factory creates the subtype that matches Type, so the JSON round trip fills the
        // right class and runs its setters.
        Device copy = DeviceTypeHelper.CreateDevice(Type);
        JsonConvert.PopulateObject(JsonConvert.SerializeObject(this), copy);
        // The copy gets a fresh identity and no Setting, so it cannot clash with the source's
        // stored row or its validation peers.
        copy.Id = 0;
        // State is assigned after the population, so its setter guard is checked against the
        // values the copy already holds.
        copy.State = State;
        copy.Description = Description;
        copy.ElementGuid = Guid.Empty;
        copy.Setting = null;
        // The keyboard is copied separately, so the copy does not share the source's keyboard
        // object.
        if (Keyboard != null)
            copy.Keyboard = Keyboard.CreateDeepCopy();
        return copy;
    }

    [NotMapped] public int Priority => DeviceHelper.GetDevicePriority(Type);

    [NotMapped] public IImage Svg => Icons.Element.GetImage(DeviceType.SvgSourse);

    [NotMapped] public bool IsEditAddress => Address is not null && Active;
    [NotMapped] public bool IsEditSettings => !string.IsNullOrEmpty(SerialNumber) && Active;
    [NotMapped] public bool VisibleCountDevice => State && DeviceType.MaxCountNoAddressDevice > 1;
    /// <summary>
    /// Visible when the type allows it and the device is not an internal entry.
    /// </summary>
    [NotMapped] public bool VisibleAutoRearm => DeviceType.VisibleAutoRearm && ((this as EntryDevice)?.TypeEntry is not ETypeEntry.Internal);
    [NotMapped] public bool IsEntryDevice => this is EntryDevice && Type != EDeviceType.Zone;
    [NotMapped] public bool IsExitDevice => this is ExitDevice;
    [NotMapped] public bool EditDeviceAlarm => DeviceType.EditDeviceAlarm && ((this as EntryDevice)?.TypeEntry is ETypeEntry.External or ETypeEntry.Internal);
    /// <summary>
    /// True only for exit devices whose signal is not one of the four listed kinds.
    /// </summary>
    [NotMapped] public bool VisibleExitDisableSettings => this is ExitDevice { Signal: not (EExitTypeSignal.Light or EExitTypeSignal.Big or EExitTypeSignal.RS485 or EExitTypeSignal.RS232) };
    [NotMapped] public bool HasChildren => DeviceType.HasChildrenDevice;

    /// <summary>
    /// Highlighting wins. Otherwise inactive devices are dark gray, active devices that are off are
    /// blue, and active devices that are on get no colour.
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush SystemState =>
        IsLight
            ? Brushes.Yellow
            : Active
                ? State
                    ? Brushes.Transparent
                    : Brushes.DeepSkyBlue
                : Brushes.DarkGray;

    /// <summary>
    /// The two type-entry device types offer only Closed and Opened; every other type offers all
    /// ETypeEntry values.
    /// </summary>
    [NotMapped]
    public virtual IEnumerable<ETypeEntry> TypeEntries => Type is EDeviceType.TypeEntry or EDeviceType.TypeEntryTwo
        ? new List<ETypeEntry> { ETypeEntry.Closed, ETypeEntry.Opened }
        : Enum.GetValues<ETypeEntry>().ToList();

    [NotMapped] public List<EEntryTypeSignal> Signals => EntryHelper.GetEntrySignals((this as EntryDevice)?.TypeEntry);

    /// <summary>
    /// Only internal and external entries get the type's response modes; everything else is fixed
    /// to First.
    /// </summary>
    [NotMapped]
    public List<EAlarm> Alarms => (this as EntryDevice)?.TypeEntry is ETypeEntry.Internal or ETypeEntry.External
        ? DeviceType.AlarmResponseModes
        : new List<EAlarm> { EAlarm.First };

    [NotMapped]
    public virtual ETypeEntry TypeEntry { get; set; }

    [NotMapped]
    public virtual EEntryTypeSignal TypeSignal { get; set; }

    [NotMapped]
    public virtual EExitTypeSignal Signal { get; set; }

    public virtual string GetNoCompareMessage(Device element)
    {
        // Builds its message from CompareProperty over this device and the one given.
        return CompareProperty<Device>.GetCompare(this, element);
    }

    protected override void OnIsLightChanged()
    {
        // SystemState reads IsLight, so bound views must be told when it changes.
        OnPropertyChanged(nameof(SystemState));
        base.OnIsLightChanged();
    }

    /// <summary>
    /// Callers use the false result to skip their cascades, which also ends recursion between
    /// parent and child setters. IsCut uses SetProperty instead, so it leaves no undo entry.
    /// </summary>
    protected override bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null!)
    {
        if (Equals(field, value))
            return false;

        // The undo entry keeps the old value; fake devices keep no history.
        if (!DeviceTypeHelper.IsFakeDevice(Type))
            UndoRedoManager.SaveHistory(this, propertyName, field!);

        field = value;

        OnPropertyChanged(propertyName);
        return true;
    }

    internal string? BuildTextForLoading()
    {
        // A user-set label is returned unchanged, so later property changes do not overwrite it.
        if (IsUniqTextForLoading)
            return TextForLoading;

        // Devices without a Setting or serial, fake devices and inactive devices get an empty
        // label.
        if (Setting == null || SerialNumber == null || DeviceTypeHelper.IsFakeDevice(Type) || !Active)
            return string.Empty;

        List<string> textString = new();

        if (this is ExitDevice)
        {
            var group = GetGroup(Type);
            // Sirens and the other two listed exit groups use the siren field list; every other
            // exit uses the exit list.
            if (group is EDeviceGroup.Sirens or EDeviceGroup.BPCS or EDeviceGroup.DD)
            {
                Setting.TextSettingSiren.ForEach(item => textString.Add(BuildTextFoEnum(item)));
            }
            else
            {
                Setting.TextSettingExit.ForEach(item => textString.Add(BuildTextFoEnum(item)));
            }
        }
        else
        {
            // Only individual and package command modes have their own lists; every other mode
            // uses the panel list.
            if (DeviceType.IsRootDevice)
                switch (DeviceType.Mode)
                {
                    case EDeviceMode.IndividualCommands:
                        Setting.TextSettingIC.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                    case EDeviceMode.PackageCommands:
                        Setting.TextSettingPoo.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                    case EDeviceMode.Arm:
                    case EDeviceMode.Unknown:
                    case EDeviceMode.Bilan:
                    case EDeviceMode.Hibernation:
                    case EDeviceMode.Fire:
                    case EDeviceMode.Hybrid:
                    case EDeviceMode.Aspiration:
                    case EDeviceMode.Tubes:
                    default:
                        Setting.TextSettingPanel.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                }
            else if (GetGroup(Type) is EDeviceGroup.Modules or EDeviceGroup.IndividualCommandsModule)
            {
                Setting.TextSettingStartModule.ForEach(item => textString.Add(BuildTextFoEnum(item)));
            }
            else
                switch (DeviceType.Mode)
                {
                    // The guarded cases come first, so hybrid, tube and arm devices under a
                    // drag-device parent use the power supply list, while arm devices elsewhere
                    // fall to the entry list.
                    case EDeviceMode.Hybrid when Parent != null && DeviceTypeHelper.IsDragDeviceAndChildren(Parent.Type):
                    case EDeviceMode.Tubes when Parent != null && DeviceTypeHelper.IsDragDeviceAndChildren(Parent.Type):
                    case EDeviceMode.Arm when Parent != null && DeviceTypeHelper.IsDragDeviceAndChildren(Parent.Type):
                        Setting.TextSettingPowerSupply.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                    case EDeviceMode.Arm:
                        Setting.TextSettingEntry.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                    default:
                        Setting.TextSettingDetector.ForEach(item => textString.Add(BuildTextFoEnum(item)));
                        break;
                }
        }

        // Empty pieces are dropped before joining, so missing fields add no extra spaces.
        string text = string.Join(' ', textString.Where(item => !string.IsNullOrEmpty(item)));
        // A text of 22 or more characters is cut to its first 21. For example, 25 characters
        // become 21 and 21 characters stay as they are.
        return text.Length >= 22 ? text[..21] : text;
    }

    internal virtual void SetSettings(DeviceSetting deviceSetting)
    {
        if (string.IsNullOrEmpty(deviceSetting.TextForLoading))
            return;

        // Setting the flag first makes its setter's rebuild keep the current text, so the imported
        // text is not replaced.
        IsUniqTextForLoading = true;
        TextForLoading = deviceSetting.TextForLoading;
    }

    private string? BuildTextFoEnum(ETextForLoading eText)
    {
        // Floor and room number get a short label prefix only when they are non-empty. The
        // aspiration line falls back to the device Name without an aspiration ancestor. UserText
        // contributes nothing, and unknown values throw.
        return eText switch
        {
            ETextForLoading.Address => AddressString,
            ETextForLoading.AspirationLine => GetParentAspiration()?.Name??Name,
            ETextForLoading.Floor => string.IsNullOrEmpty(Floor) ? string.Empty : "эт. " + Floor,
            ETextForLoading.NumberRoom => string.IsNullOrEmpty(NumberRoom) ? string.Empty : "п. " + NumberRoom,
            ETextForLoading.NameRoom => NameRoom,
            ETextForLoading.Description => Description?.Abbreviation,
            ETextForLoading.Notation => Notation,
            ETextForLoading.UserText => string.Empty,
            _ => throw new ArgumentOutOfRangeException(nameof(eText), eText, null)
        };
    }

    public void ChangeAddressString()
    {
        // AddressPriority and IsEditAddress are derived from the address.
        OnPropertyChanged(nameof(AddressPriority));
        OnPropertiesChanged(nameof(IsEditAddress));

        // A non-fake device with a null or zero address gets an empty string. Without a parent or
        // panel, the plain number is used. Otherwise the form is panel.address, for example
        // "3.12". A fake device with a parent and a panel keeps its current string.
        if ((Address == null || Address == 0) && !DeviceTypeHelper.IsFakeDevice(Type))
            AddressString = string.Empty;
        else if (Parent == null || ParentPanel == null)
            AddressString = Address.ToString();
        else if (!DeviceTypeHelper.IsFakeDevice(Type))
            AddressString = $"{ParentPanel.Address}.{Address}";

        // Runs before the range rebuild, so this device's duplicate state is current when the fake
        // parent reads its children.
        ValidateAddress(new CustomErrorInfo());

        if (Parent == null || !DeviceTypeHelper.IsFakeDevice(Parent.Type))
            return;

        // Groups the active, addressed siblings into runs of consecutive addresses: each run is
        // keyed by its first address. The first item always starts a run, because null plus 1 is
        // null.
        int? prev = null, first = null;
        List<List<Device>> runs = Parent.Children.Where(item =>
                item.Active &&
                item.Address != null)
            .OrderBy(item => item.Address)
            .GroupBy(v =>
            {
                if (v.Address != prev + 1)
                    return prev = first = v.Address;

                prev++;
                return first;
            }, (_, vs) => vs.ToList())
            .ToList();

        // For example, siblings at 3, 4, 5 and 8 produce runs [3,4,5] and [8], and the parent
        // shows "first-last; single" built from those children's AddressStrings.
        Parent.AddressString = string.Join("; ",
            runs.Select(item => item.Count > 1
                ? item.First().AddressString + "-" + item.Last().AddressString
                : item.First().AddressString));
    }

    private void ChangeAddress()
    {
        // Only the text after the last dot is parsed, so "3.12" gives 12. Setting Address
        // re-enters ChangeAddressString; when the rebuilt string is the same, Set stops the cycle.
        if (!DeviceTypeHelper.IsFakeDevice(Type) && int.TryParse(AddressString?.Split('.').Last(), out int address))
            Address = address;
        // A panel's address is part of every child address, so children, rays and groups rebuild
        // theirs.
        if (this is Panel panel)
        {
            panel.ChildrenDevices.ForEach(item => item.ChangeAddressString());
            panel.Rays.ForEach(item => item.BuildAddress());
            panel.Groups.ForEach(item => item.BuildAddress());
        }

        // Logical elements mirror the device's address string.
        LogicalElements.ForEach(item => item.AddressString = AddressString);
    }

    private void ChangeChildrenAspirationSettings()
    {
        // Only aspiration devices push room data down.
        if (DeviceType.Mode != EDeviceMode.Aspiration) return;
        
        // Walks this device and every descendant; copying to this device itself changes nothing.
        // Devices without a serial are skipped, and each assignment runs that device's own setter
        // cascade.
        EnumerableEx.Return(this).Expand(item => item.Children).Where(item => item.SerialNumber != null).ForEach(item =>
        {
            item.Floor = Floor;
            item.NumberRoom = NumberRoom;
            item.NameRoom = NameRoom;
            item.Description = Description;
        });
    }

    public Device? GetParentAspiration()
    {
        // Starts at the parent, so the device itself is never returned even when it is in
        // aspiration mode.
        for (Device? element = Parent; element != null; element = element.Parent)
            if (element.DeviceType.Mode == EDeviceMode.Aspiration)
                return element;
        return null;
    }

    private void LogicalElements_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Both collections feed these counts, and every element is revalidated because its checks
        // can depend on its siblings.
        OnPropertiesChanged(nameof(MaxLogicalElement), nameof(LinkZoneCount), nameof(FullLinkZoneCount));
        LogicalElements.ForEach(item => item.Validate());
    }

    protected void Children_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Every child-count property is refreshed, and the configuration is rechecked because
        // added or removed children may carry errors.
        OnPropertiesChanged(nameof(MaxPanelChildrenCount), nameof(ChildrenBusyAddressCount), nameof(ChildrenCount),
            nameof(MaxDetectorChildrenCount), nameof(ChildrenDetectorBusyAddressCount), nameof(DetectorChildrenCount));
        ValidateConfiguration(new CustomErrorInfo());

        // A fake device switches on as soon as any of its children is on.
        if (DeviceTypeHelper.IsFakeDevice(Type) && Children.Any(children => children.State))
            State = true;
    }

    public void Validate()
    {
        // Each check gets a fresh info object and stores its own result in Errors.
        GetPropertyError(nameof(Name), new CustomErrorInfo());
        GetPropertyError(nameof(SerialNumber), new CustomErrorInfo());
        GetPropertyError(nameof(AddressString), new CustomErrorInfo());
    }

    public void GetPropertyError(string propertyName, CustomErrorInfo info)
    {
        // Names without a matching check are ignored.
        switch (propertyName)
        {
            case nameof(Name):
                ValidateConfiguration(info);
                break;
            case nameof(SerialNumber):
                ValidateSerialNumber(info);
                break;
            case nameof(AddressString):
                ValidateAddress(info);
                break;
        }
    }

    internal void ValidateSerialNumber(CustomErrorInfo info)
    {
        // The helper fills info. It gets the root devices and all devices of the Setting, or empty
        // lists without a Setting.
        DeviceHelper.ValidateSerialNumber(info,
            SerialNumber,
            Setting?.Devices.Where(item => item.DeviceType.IsRootDevice).ToList() ?? new List<Device>(),
            Setting?.Devices.ToList() ?? new List<Device>(),
            DeviceType,
            Type,
            Parent?.DeviceType,
            Parent,
            new List<string>());

        // Captured before UpdateErrorInfo replaces it. Without a stored entry, the new info stands
        // in as the previous one.
        CustomErrorInfo prevInfo = Errors.TryGetValue(nameof(SerialNumber), out var oldInfo) ? oldInfo : info;
        UpdateErrorInfo(nameof(SerialNumber), info);

        //2 Обнаружена нарушенная целостность конфигурации: дублируются серийные номера (Имя изделия "")

        if (info.ErrorType == ErrorType.Critical &&
            info.ErrorText.Contains(ResManager.SerialNumberIsAlreadyTaken))
        {
            // Duplicates are looked for among the siblings under a zone parent, otherwise among
            // all devices of the Setting, and nowhere without a Setting.
            var collection = (Parent?.Type is EDeviceType.Zone or EDeviceType.ZoneTwo) ? Parent.Children : Setting?.Devices;
            collection ??= new SilentObservableCollection<Device>();

            // Peers with the same serial that are not yet critical are revalidated, so every
            // member of the duplicate set shows the error.
            collection.Where(item =>
                    item.ElementGuid != ElementGuid && item.SerialNumber == SerialNumber &&
                    item.Errors.ContainsKey(nameof(SerialNumber)) && item.Errors[nameof(SerialNumber)].ErrorType !=
                    ErrorType.Critical)
                .ForEach(item => item.ValidateSerialNumber(new CustomErrorInfo()));
        }
        else if (prevInfo.ErrorType == ErrorType.Critical &&
                 prevInfo.ErrorText.Contains(ResManager.SerialNumberIsAlreadyTaken))
        {
            var collection = (Parent?.Type is EDeviceType.Zone or EDeviceType.ZoneTwo) ? Parent.Children : Setting?.Devices;
            collection ??= new SilentObservableCollection<Device>();

            // When this device's duplicate error clears, every critical peer is rechecked so that
            // its error can clear too.
            collection.Where(item =>
                    item.ElementGuid != ElementGuid && item.Errors.ContainsKey(nameof(SerialNumber)) &&
                    item.Errors[nameof(SerialNumber)].ErrorType == ErrorType.Critical)
                .ForEach(item => item.ValidateSerialNumber(new CustomErrorInfo()));
        }

        if (Parent == null)
            return;
        // A change into or out of a critical error can change the parent's child-error summary.
        if (info.ErrorType == ErrorType.Critical || prevInfo.ErrorType == ErrorType.Critical)
            Parent.ValidateConfiguration(new CustomErrorInfo());
    }

    internal void ValidateAddress(CustomErrorInfo info)
    {
        // The helper fills info from the address, the type, the panel and the Setting.
        DeviceHelper.ValidateAddress(info,
            Address,
            DeviceType,
            ParentPanel,
            Setting,
            new List<int?>());

        CustomErrorInfo prevInfo = Errors.TryGetValue(nameof(AddressString), out var oldInfo) ? oldInfo : info;
        UpdateErrorInfo(nameof(AddressString), info);

        //5 Обнаружена нарушенная целостность конфигурации: дублируются адреса (Имя изделия "")

        if (info.ErrorType == ErrorType.Critical &&
            info.ErrorText.Contains(ResManager.AddressIsAlreadyTaken))
        {
            // Root devices are compared across the whole Setting, other devices among their
            // panel's children. The Setting or panel must be present on this path.
            if (DeviceType.IsRootDevice)
                Setting.Devices.Where(item =>
                        item.DeviceType.IsRootDevice && item.ElementGuid != ElementGuid &&
                        item.Address == Address && item.Errors.ContainsKey(nameof(AddressString)) &&
                        item.Errors[nameof(AddressString)].ErrorType != ErrorType.Critical)
                    .ForEach(item => item.ValidateAddress(new CustomErrorInfo()));
            else
                ParentPanel.ChildrenDevices.Where(item =>
                        !item.DeviceType.IsRootDevice && item.ElementGuid != ElementGuid &&
                        item.Address != null &&
                        item.Address == Address && item.Errors.ContainsKey(nameof(AddressString)) &&
                        item.Errors[nameof(AddressString)].ErrorType != ErrorType.Critical)
                    .ForEach(item => item.ValidateAddress(new CustomErrorInfo()));
        }
        else if (prevInfo.ErrorType == ErrorType.Critical &&
                 prevInfo.ErrorText.Contains(ResManager.AddressIsAlreadyTaken))
        {
            // When clearing, every root peer with a stored address entry is rechecked, while
            // non-root peers are rechecked only when they are critical.
            if (DeviceType.IsRootDevice)
                Setting.Devices.Where(item =>
                        item.DeviceType.IsRootDevice && item.ElementGuid != ElementGuid &&
                        item.Errors.ContainsKey(nameof(AddressString)))
                    .ForEach(item => item.ValidateAddress(new CustomErrorInfo()));
            else
                ParentPanel.ChildrenDevices.Where(item =>
                        !item.DeviceType.IsRootDevice && item.ElementGuid != ElementGuid &&
                        item.Address != null && item.Errors.ContainsKey(nameof(AddressString)) &&
                        item.Errors[nameof(AddressString)].ErrorType == ErrorType.Critical)
                    .ForEach(item => item.ValidateAddress(new CustomErrorInfo()));
        }

        if (Parent == null)
            return;
        if (info.ErrorType == ErrorType.Critical || prevInfo.ErrorType == ErrorType.Critical)
            Parent.ValidateConfiguration(new CustomErrorInfo());
    }

    protected virtual void ValidateConfiguration(CustomErrorInfo info)
    {
        //4 Обнаружена нарушенная целостность конфигурации (Имя изделия "…"):
        List<string> errors = new();
        // A child with a critical or User1 error on its serial or address marks this device with a
        // User1 summary error.
        List<Device> errorSerialNumberChild = Children
            .Where(item => item.Errors.ContainsKey(nameof(SerialNumber)) &&
                           (item.Errors[nameof(SerialNumber)].ErrorType == ErrorType.Critical ||
                            item.Errors[nameof(SerialNumber)].ErrorType == ErrorType.User1)).ToList();
        List<Device> errorAddressChild = Children
            .Where(item => item.Errors.ContainsKey(nameof(AddressString)) &&
                           (item.Errors[nameof(AddressString)].ErrorType == ErrorType.Critical ||
                            item.Errors[nameof(AddressString)].ErrorType == ErrorType.User1)).ToList();
        if (errorSerialNumberChild.Count > 0 || errorAddressChild.Count > 0) errors.Add(ResManager.ChildDevicesErrors);

        if (errors.Any())
            SetError(info, ErrorType.User1, string.Join(Environment.NewLine, errors));

        // Captured before UpdateErrorInfo, so the parent can be notified when the error goes away
        // as well as when it appears.
        CustomErrorInfo prevInfo = Errors.TryGetValue(nameof(Name), out var oldInfo)
            ? oldInfo
            : info;
        UpdateErrorInfo(nameof(Name), info);

        // Propagates upward: an error on a grandchild's serial marks its parent, and that User1
        // change then marks the next parent.
        if (Parent != null)
            if (info.ErrorType == ErrorType.User1 || prevInfo.ErrorType == ErrorType.User1)
                Parent.ValidateConfiguration(new CustomErrorInfo());
    }

    internal void ValidateLogicalElementsScripts()
    {
        LogicalElements.ForEach(item => item.ValidateScripts());
    }

    public virtual void LightRelatedElement()
    {
        // Devices with an unknown mode and zones are never highlighted.
        if (DeviceType.Mode == EDeviceMode.Unknown || Type == EDeviceType.Zone)
            return;

        IsLight = true;

        // Panels and multi-input modules light their whole subtree recursively.
        if (Type is EDeviceType.Panel or EDeviceType.MultiInputModule or EDeviceType.MultiInputRelayModule)
            Children.ForEach(item => item.LightRelatedElement());

        // A device with a keyboard hands the work to the keyboard; the rest applies only to
        // devices without one.
        if (Keyboard != null)
            Keyboard.LightRelatedElement();
        else
        {
            // Every linked section is lit together with its keyboard.
            LeakageSections.ForEach(item =>
            {
                item.IsLight = true;
                item.Keyboard.IsLight = true;
            });
            DoorSections.ForEach(item =>
            {
                item.IsLight = true;
                item.Keyboard.IsLight = true;
            });
            DoneOkSections.ForEach(item =>
            {
                item.IsLight = true;
                item.Keyboard.IsLight = true;
            });

            ExitsRays.ForEach(item =>
            {
                item.LogicalElement.IsLight = true;
                LightElementHelper.SubscribeZone(item.LogicalElement);
            });

            // Keys, LEDs, scripts and access keys linked through each logical element are lit, and
            // their zones are subscribed so that later links are lit as well.
            LogicalElements.ForEach(item =>
            {
                item.KeysDevices.ForEach(it =>
                {
                    it.Keyboard.IsLight = true;
                    it.IsLight = true;
                });
                item.LedsDevices.ForEach(it =>
                {
                    it.Keyboard.IsLight = true;
                    it.IsLight = true;
                });
                item.PublicLeds.ForEach(it =>
                {
                    it.Keyboard.IsLight = true;
                    it.IsLight = true;
                });
                item.ScriptElements.ForEach(it =>
                {
                    it.IsLight = true;
                    it.GetScript().IsLight = true;
                });
                item.AccessKeysDevices.ForEach(it => { it.IsLight = true; });

                if (item.Parent?.Ray != null)
                    LightElementHelper.SubscribeZone(item.Parent);

                if (item.Parent?.GroupDevice is { } groupDevice && groupDevice != default)
                    LightElementHelper.SubscribeZone(item.Parent.Parent);

                // These handlers keep lighting items added after this call;
                // UnsubscribeLightElement removes them.
                item.KeysDevices.CollectionChanged += LightElementHelper.OnCollectionChanged;
                item.LedsDevices.CollectionChanged += LightElementHelper.OnCollectionChanged;
                item.PublicLeds.CollectionChanged += LightElementHelper.OnCollectionChanged;
                item.AccessKeysDevices.CollectionChanged += LightElementHelper.OnCollectionChanged;
                item.ScriptElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
            });
            // The device's own collections are subscribed as well, so new sections, rays and
            // logical elements are lit.
            ExitsRays.CollectionChanged += LightElementHelper.OnCollectionChanged;
            LogicalElements.CollectionChanged += LightElementHelper.LogicalElementsOnCollectionChanged;
            LeakageSections.CollectionChanged += LightElementHelper.OnCollectionChanged;
            DoorSections.CollectionChanged += LightElementHelper.OnCollectionChanged;
            DoneOkSections.CollectionChanged += LightElementHelper.OnCollectionChanged;
        }
    }

    public virtual void UnsubscribeLightElement()
    {
        // Uses the same skip rule as LightRelatedElement, so the two calls cover the same devices.
        if (DeviceType.Mode == EDeviceMode.Unknown || Type == EDeviceType.Zone)
            return;

        if (Type is EDeviceType.Panel or EDeviceType.MultiInputModule or EDeviceType.MultiInputRelayModule)
            Children.ForEach(item => item.UnsubscribeLightElement());

        // Only handlers are detached; the IsLight flags set earlier are left as they are.
        if (Keyboard != null)
            Keyboard.UnsubscribeLightElement();
        else
        {
            ExitsRays.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            LeakageSections.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            DoorSections.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            DoneOkSections.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            LogicalElements.CollectionChanged -= LightElementHelper.LogicalElementsOnCollectionChanged;

            LogicalElements.ForEach(item =>
            {
                if (item.Parent?.Ray != null)
                    UnsubscribeZone(item.Parent);

                if (item.Parent?.GroupDevice is { } groupDevice && groupDevice != default)
                    UnsubscribeZone(item.Parent.Parent);

                item.KeysDevices.CollectionChanged -= LightElementHelper.OnCollectionChanged;
                item.LedsDevices.CollectionChanged -= LightElementHelper.OnCollectionChanged;
                item.PublicLeds.CollectionChanged -= LightElementHelper.OnCollectionChanged;
                item.AccessKeysDevices.CollectionChanged -= LightElementHelper.OnCollectionChanged;
                item.ScriptElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;

                // Also detaches the handler on a group's sections collection.
                if (item.Group != null)
                    item.Group.Sections.CollectionChanged -= LightElementHelper.OnCollectionChanged;
            });
        }
    }

    private static void UnsubscribeZone(LogicalElement element)
    {
        // Detaches the handler from the four zone collections.
        element.TacticElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        element.LedsZones.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        element.KeysZones.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        element.AccessKeysZones.CollectionChanged -= LightElementHelper.OnCollectionChanged;
    }

    [NotMapped] public virtual int CountLink => 0;

    public static EDeviceGroup GetGroup(EDeviceType type)
    {
        // Reads DeviceGroupAttribute from the enum field of the value and returns the first one
        // found. A value with no matching field throws InvalidOperationException.
        return (type.GetType().GetField(type.ToString())?.GetCustomAttributes(typeof(DeviceGroupAttribute), false) as
            DeviceGroupAttribute[] ??
                throw new InvalidOperationException())[0].Group;
    }

    public void CopySetting(Device element)
    {
        // Collects the names of the public instance properties marked as copied on the source's
        // runtime type.
        foreach (string? s in element.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                     .Select(property => new
                         { property, attr = property.GetCustomAttribute(typeof(CopiedPropertyAttribute)) as CopiedPropertyAttribute })
                     .Where(b => Attribute.IsDefined(b.property, typeof(CopiedPropertyAttribute)))
                     .Select(b => b.property.Name).ToList())
        {
            object? value = element.GetType().GetProperty(s)?.GetValue(element);
            // A property that this device does not have is skipped; every copied value goes
            // through the target's setter and its cascades.
            GetType().GetProperty(s)?.SetValue(this, value);
        }
    }

    [NotMapped]
    public List<Term> Terms => DeviceHelper.Terms;

    public virtual decimal ConsumptionCount => decimal.Zero;

    [NotMapped]
    public bool IsCut
    {
        get => isCut;
        set
        {
            // Recursion between parent and child stops here, because SetProperty returns false
            // when the value is unchanged.
            if (!SetProperty(ref isCut, value))
                return;

            // Non-root devices other than zones pass the cut flag down to their children.
            if (!DeviceType.IsRootDevice && Type != EDeviceType.Zone)
                Children.ForEach(item => item.IsCut = isCut);

            // A multi-input module always passes the flag to its parent; a power supply does so
            // only when the parent differs. Both need a parent.
            if (DeviceTypeHelper.IsMultiInputModule(Type) ||
                DeviceTypeHelper.IsPowerSupply(Type) && Parent.IsCut != isCut)
                Parent.IsCut = isCut;
        }
    }

    /// <summary>
    /// True for entry and exit devices, panels and the two multi-input module types.
    /// </summary>
    [NotMapped] public bool DoesParticipateInZones => IsEntryDevice || IsExitDevice || Type is EDeviceType.Panel or EDeviceType.MultiInputModule or EDeviceType.MultiInputRelayModule;
}
