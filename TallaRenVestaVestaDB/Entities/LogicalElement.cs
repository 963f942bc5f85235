using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities;

/// <summary>
/// Node of the logical structure of a configuration. A node stands for a device, a ray (zone) or a
/// group, or groups the devices of a group (<see cref="GroupDevice"/> Single or Multi). A device
/// has one node under its parent device's node and one more under each zone it is placed in; a
/// ray's node hangs under its panel's node, and a group's devices hang two levels below the
/// group's node.
/// </summary>
public sealed class LogicalElement : Entity, IAddress, ILightChangeElement
{
    private int? deviceId;
    private int? groupId;
    private int? parentId;
    private int? rayId;
    private EGroupDevice groupDevice;
    private Device? device;
    private Group? group;
    private Ray? ray;
    private LogicalElement? parent;
    private string? name;
    private string? addressString;

    public LogicalElement()
    {
        Children = [];
        ModbusRegisters = [];
        TacticElements = [];
        AccessKeysDevices = [];
        AccessKeysZones = [];
        KeysDevices = [];
        KeysZones = [];
        LedsDevices = [];
        LedsZones = [];
        PublicLeds = [];
        ScriptElements = [];
    }

    public int? DeviceId { get => deviceId; set => Set(ref deviceId, value); }

    public int? GroupId { get => groupId; set => Set(ref groupId, value); }

    public int? ParentId { get => parentId; set => Set(ref parentId, value); }

    public int? RayId { get => rayId; set => Set(ref rayId, value); }

    /// <summary>
    /// Marks the node that collects the devices of a group: None for every other node.
    /// </summary>
    public EGroupDevice GroupDevice { get => groupDevice; set => Set(ref groupDevice, value); }

    public Device? Device { get => device; set => Set(ref device, value); }

    public Group? Group { get => group; set => Set(ref group, value); }

    public Ray? Ray { get => ray; set => Set(ref ray, value); }

    public LogicalElement? Parent { get => parent; set => Set(ref parent, value); }

    public ObservableCollection<LogicalElement> Children { get; set; }

    public ObservableCollection<ModbusRegister> ModbusRegisters { get; set; }

    public ObservableCollection<TacticElement> TacticElements { get; set; }

    public ObservableCollection<AccessKey> AccessKeysDevices { get; set; }

    public ObservableCollection<AccessKey> AccessKeysZones { get; set; }

    public ObservableCollection<Key> KeysDevices { get; set; }

    public ObservableCollection<Key> KeysZones { get; set; }

    public ObservableCollection<Led> LedsDevices { get; set; }

    public ObservableCollection<Led> LedsZones { get; set; }

    public ObservableCollection<PublicLed> PublicLeds { get; set; }

    public ObservableCollection<ScriptElement> ScriptElements { get; set; }

    /// <summary>
    /// Name shown for the node. The owning device, ray or group copies its name here when it
    /// changes; until then the owner's name is shown. A name given to a ray's or group's node goes
    /// to that ray or group, which stores it.
    /// </summary>
    [NotMapped]
    public string? Name
    {
        get => name ?? Device?.Name ?? Ray?.Name ?? Group?.Name;
        set
        {
            if ((Ray ?? (Zone?)Group) is { } zone)
                zone.Name = value;
            Set(ref name, value);
        }
    }

    /// <summary>
    /// Full address "panel.address". The owner copies its address here when it changes; until then
    /// the owner's address is shown.
    /// </summary>
    [NotMapped]
    public string? AddressString
    {
        get => addressString ?? Device?.AddressString ?? Ray?.AddressString ?? Group?.AddressString;
        set
        {
            if (Set(ref addressString, value))
                OnPropertyChanged(nameof(Address));
        }
    }

    /// <summary>
    /// The full address; its part before the first "." is the panel address.
    /// </summary>
    [NotMapped]
    public string Address => AddressString ?? string.Empty;

    [NotMapped]
    public int? AddressPriority => Device?.AddressPriority ?? Ray?.AddressPriority ?? Group?.AddressPriority;

    /// <summary>
    /// True when the owner is switched off (device) or blocked (ray, group).
    /// </summary>
    [NotMapped]
    public bool IsBlocked => Device is { State: false } || Ray?.Blocked == EStateBlocked.Blocked || Group?.Blocked == EStateBlocked.Blocked;

    /// <summary>
    /// The top node of the tree this node belongs to: a panel's node or a general group's node.
    /// </summary>
    public LogicalElement GetMainLogicalElement()
    {
        var element = this;
        while (element.Parent != null)
            element = element.Parent;
        return element;
    }

    /// <summary>
    /// Tells the view that the blocked state may have changed.
    /// </summary>
    public void UpdateBlocked() => OnPropertyChanged(nameof(IsBlocked));

    public void Validate()
    {
        ValidateName();
    }

    /// <summary>
    /// A ray needs at least one element in it, and a group (other than the general group, and
    /// unless it ignores missing devices) at least one device.
    /// </summary>
    public void ValidateName()
    {
        var info = new CustomErrorInfo();
        if (Ray != null && !Children.Any())
            SetError(info, ErrorType.Warning, ResManager.ErrorNoEntries);
        else if (Group is { IsGeneralGroup: false, IgnoreLackDevices: false } &&
                 !Children.SelectMany(item => item.Children).Any(item => item.Device != null))
            SetError(info, ErrorType.Warning, ResManager.ErrorNoExits);

        UpdateErrorInfo(nameof(Name), info);
    }

    /// <summary>
    /// Revalidates the script elements that use this node.
    /// </summary>
    public void ValidateScripts()
    {
        ScriptElements.ToList().ForEach(item => item.Validate());
    }

    public void AddLightEntity()
    {
        if (Device != null)
            Device.IsLight = true;
        else
            IsLight = true;
    }

    public void RemoveLightEntity()
    {
        if (Device != null)
            Device.IsLight = false;
        else
            IsLight = false;
    }
}
