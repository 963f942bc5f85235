/*
 * Keeps a keyboard key and its links in step in both directions: the list setters replace this
 * key's links and also update the back-references on the linked logical elements and access keys,
 * then validate again. Changes to the two link collections, to the selection and to the light flag
 * all feed StatusElement, the brush that shows whether the key is selected, highlighted or
 * blocked. Validation records a critical error under Name when an action has no links, and passes
 * the result up to the owning Keyboard. A deep copy and a CRC8 over the key's settings and link
 * counts complete the entity.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Avalonia.Media;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities;

/// <summary>
/// A key of a keyboard. Like <see cref="Led"/> it is linked to devices (entries, exits) and zones
/// (rays, groups); access to it can be limited to some access keys. The key's type tells ordinary
/// keys (0) from the special keys of a keyboard and the section buttons.
/// </summary>
public sealed class Key : KeyboardElement, IPrototype<Key>, ILightEntity, ILightChangeElement, IDescribed
{
    private EKeyAccess access;
    private EAccessKeyAction? action;
    private int address;
    private string description;
    private double fontSize;
    private int keyboardId;
    private Keyboard keyboard;
    private EOrientation orientation;
    private EKeyType type;
    private bool isSelected;

    /// <summary>
    /// Only the device and zone collections get the handler, so adding or removing a linked logical
    /// element refreshes the blocked colour and validates the keyboard again. Changes to AccessKeys
    /// do not trigger it.
    /// </summary>
    public Key()
    {
        DeviceLogicalElements = [];
        ZoneLogicalElements = [];
        AccessKeys = [];
        DeviceLogicalElements.CollectionChanged += LogicalElements_OnCollectionChanged;
        ZoneLogicalElements.CollectionChanged += LogicalElements_OnCollectionChanged;
    }

    [NotMapped]
    public override string ElementId => $"{ElementGuid}";

    [NotMapped]
    public override string ParentElementId => $"{Keyboard?.ElementGuid}";

    /// <summary>
    /// A key of the default type shows only its address, such as "5". Any other type puts the
    /// type's display text before the address.
    /// </summary>
    [NotMapped]
    public override string Name => Type == default ? $"{Address}" : $"{Type.GetDisplayValue()} {Address}";

    public override int Priority => Address;

    public int Address
    {
        get => address;
        set => Set(ref address, value);
    }

    public EKeyType Type
    {
        get => type;
        set => Set(ref type, value);
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public EKeyAccess Access
    {
        get => access;
        set => Set(ref access, value);
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public EAccessKeyAction? Action
    {
        get => action;
        // Set returning false means the value did not change, so nothing is re-raised or
        // validated. A new action changes what ValidateKey expects, and the four link lists are
        // re-raised with it.
        set
        {
            if (!Set(ref action, value))
                return;

            OnPropertiesChanged(nameof(EntriesLogicalElementsList), nameof(ExitsLogicalElementsList),
                nameof(RaysLogicalElementsList), nameof(GroupsLogicalElementsList));
            ValidateKey(new CustomErrorInfo());
        }
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    [MaxLength(int.MaxValue)]
    public string Description
    {
        get => description;
        set => Set(ref description, value);
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    public double FontSize
    {
        get => fontSize;
        set => Set(ref fontSize, value);
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    public EOrientation Orientation
    {
        get => orientation;
        set => Set(ref orientation, value);
    }

    public Keyboard Keyboard
    {
        get => keyboard;
        set => Set(ref keyboard, value);
    }

    public int KeyboardId
    {
        get => keyboardId;
        set
        {
            if (Set(ref keyboardId, value))
                OnPropertyChanged(nameof(ParentElementId));
        }
    }

    public ObservableCollection<LogicalElement> DeviceLogicalElements { get; set; }

    public ObservableCollection<LogicalElement> ZoneLogicalElements { get; set; }

    public ObservableCollection<AccessKey> AccessKeys { get; set; }

    /// <summary>
    /// Access keys allowed to use this key. Any access key limits the key; none gives full access.
    /// </summary>
    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> AccessKeysList
    {
        get => AccessKeys.ToList<object>();
        // The old access keys are walked through a copy taken with ToList, so each can drop this
        // key before the collection is replaced. Access is set only after the new keys are in
        // place, so it matches them: an empty list gives Full and any key gives Limited.
        set
        {
            AccessKeys.ToList().ForEach(item =>
            {
                item.Keys.Remove(this);
                item.UpdateKeys();
            });
            SetCollection(AccessKeys, value);
            AccessKeys.ForEach(item =>
            {
                item.Keys.Add(this);
                item.UpdateKeys();
            });
            Access = AccessKeys.Any() ? EKeyAccess.Limited : EKeyAccess.Full;
            Keyboard?.ValidateKeyboardZonesAndCounters(new CustomErrorInfo());
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> EntriesLogicalElementsList
    {
        // Power keyboard devices count as entries here as well.
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.EntryKeyboardDevice ||
                                                   item.Device.DeviceType.PowerKeyboardDevice).ToList<object>();
        set
        {
            // Entries and exits share DeviceLogicalElements: the exits are kept.
            DeviceLogicalElements.ForEach(item => item.KeysDevices.Remove(this));
            // The exits must be read before SetCollection overwrites the shared collection, or
            // they would be lost. Every item, old and new, first drops this key from KeysDevices
            // and then gets it back, so the back-references end up matching the final contents.
            var exits = ExitsLogicalElementsList;
            DeviceLogicalElements.SetCollection(value);
            DeviceLogicalElements.AddCollection(exits);
            DeviceLogicalElements.ForEach(item => item.KeysDevices.Add(this));
            ValidateKey(new CustomErrorInfo());
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> ExitsLogicalElementsList
    {
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.ExitKeyboardDevice).ToList<object>();
        set
        {
            // Same steps as the entries setter with the roles swapped: entries are saved first and
            // added back after the exits are replaced.
            DeviceLogicalElements.ForEach(item => item.KeysDevices.Remove(this));
            var entries = EntriesLogicalElementsList;
            DeviceLogicalElements.SetCollection(value);
            DeviceLogicalElements.AddCollection(entries);
            DeviceLogicalElements.ForEach(item => item.KeysDevices.Add(this));
            ValidateKey(new CustomErrorInfo());
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> RaysLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Ray != null).ToList<object>();
        set
        {
            // Rays and groups share ZoneLogicalElements: the groups are kept.
            ZoneLogicalElements.ForEach(item => item.KeysZones.Remove(this));
            // Groups are read before the replacement, and every item's KeysZones is rebuilt the
            // same way as KeysDevices is for devices.
            var groups = GroupsLogicalElementsList;
            ZoneLogicalElements.SetCollection(value);
            ZoneLogicalElements.AddCollection(groups);
            ZoneLogicalElements.ForEach(item => item.KeysZones.Add(this));
            ValidateKey(new CustomErrorInfo());
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> GroupsLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Group != null).ToList<object>();
        set
        {
            // Mirror of the rays setter: the rays are kept and the groups are replaced.
            ZoneLogicalElements.ForEach(item => item.KeysZones.Remove(this));
            var rays = RaysLogicalElementsList;
            ZoneLogicalElements.SetCollection(value);
            ZoneLogicalElements.AddCollection(rays);
            ZoneLogicalElements.ForEach(item => item.KeysZones.Add(this));
            ValidateKey(new CustomErrorInfo());
        }
    }

    [NotMapped]
    public bool IsSelected
    {
        get => isSelected;
        set
        {
            if (Set(ref isSelected, value))
                OnPropertyChanged(nameof(StatusElement));
        }
    }

    /// <summary>
    /// Blocked when a linked device is switched off, or, without linked devices, when a linked
    /// zone is blocked.
    /// </summary>
    [NotMapped]
    public bool IsBlocked
    {
        // Linked devices take full precedence over zones. For example, a key with one device that
        // is switched on and one blocked ray is not blocked, because the zones are never checked
        // once any device is linked.
        get
        {
            if (DeviceLogicalElements.Any())
                return DeviceLogicalElements.Any(item => !item.Device.State);
            return ZoneLogicalElements.Any(item => item.Ray?.Blocked == EStateBlocked.Blocked || item.Group?.Blocked == EStateBlocked.Blocked);
        }
    }

    /// <summary>
    /// The brushes are checked in priority order: selection (fuchsia) wins over highlighting
    /// (yellow), which wins over blocking (deep sky blue). Any other state shows transparent.
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush StatusElement => IsSelected ? Brushes.Fuchsia : (IsLight ? Brushes.Yellow : (IsBlocked ? Brushes.DeepSkyBlue : Brushes.Transparent));

    public Key CreateDeepCopy()
    {
        // Same scheme as Led: a detached copy holding new collections of the same linked items.
        var copy = (Key)MemberwiseClone();
        // An Id of 0 means the copy does not take on the original's database identity. It is also
        // detached from any keyboard until it is placed on one.
        copy.Id = 0;
        copy.Keyboard = null;
        copy.DeviceLogicalElements = [];
        DeviceLogicalElements.ForEach(copy.DeviceLogicalElements.Add);
        copy.ZoneLogicalElements = [];
        ZoneLogicalElements.ForEach(copy.ZoneLogicalElements.Add);
        copy.AccessKeys = [];
        AccessKeys.ForEach(copy.AccessKeys.Add);
        // The handlers are attached to the copy's own new collections, so changes there act on the
        // copy. AccessKeys gets no handler, as in the constructor.
        copy.DeviceLogicalElements.CollectionChanged += copy.LogicalElements_OnCollectionChanged;
        copy.ZoneLogicalElements.CollectionChanged += copy.LogicalElements_OnCollectionChanged;
        return copy;
    }

    public override int GetCRC()
    {
        // Each value must lie between 0 and 255, or Convert.ToByte throws OverflowException. This
        // includes the three link counts. A null action counts as the enum default.
        var list = new List<byte>
        {
            Convert.ToByte(Address),
            Convert.ToByte(Type),
            Convert.ToByte(Access),
            Convert.ToByte(Action ?? default),
            Convert.ToByte(DeviceLogicalElements.Count),
            Convert.ToByte(ZoneLogicalElements.Count),
            Convert.ToByte(AccessKeys.Count)
        };
        return CRC.CRC8(list.ToArray(), list.Count);
    }

    /// <summary>
    /// Keyboard is dereferenced without a null check, so the key must already belong to a keyboard.
    /// Each call attaches the helper again, and one UnsubscribeLightElement call removes only one
    /// of those subscriptions.
    /// </summary>
    public void LightRelatedElement()
    {
        IsLight = true;
        Keyboard.IsLight = true;
        ZoneLogicalElements.ForEach(item => item.IsLight = true);
        DeviceLogicalElements.ForEach(item => item.Device.IsLight = true);
        AccessKeys.ForEach(item => item.IsLight = true);
        ZoneLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
        AccessKeys.CollectionChanged += LightElementHelper.OnCollectionChanged;
    }

    public void UnsubscribeLightElement()
    {
        ZoneLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        AccessKeys.CollectionChanged -= LightElementHelper.OnCollectionChanged;
    }

    public void AddLightEntity()
    {
        IsLight = true;
        Keyboard.IsLight = true;
    }

    /// <summary>
    /// Unlike AddLightEntity, the keyboard is not switched off directly;
    /// LightElementHelper.CheckLightKeyboard decides that for it.
    /// </summary>
    public void RemoveLightEntity()
    {
        IsLight = false;
        LightElementHelper.CheckLightKeyboard(Keyboard);
    }

    internal void Validate()
    {
        ValidateKey(new CustomErrorInfo());
    }

    internal void UpdateBlocked()
    {
        OnPropertyChanged(nameof(StatusElement));
    }

    /// <summary>
    /// A key given an action needs at least one linked device or zone.
    /// </summary>
    private void ValidateKey(CustomErrorInfo info)
    {
        // A null action or None needs no links. Any other action with neither a zone nor a device
        // link is a critical error.
        if (Action is not (null or EAccessKeyAction.None) && !ZoneLogicalElements.Any() && !DeviceLogicalElements.Any())
            SetError(info, ErrorType.Critical, ResManager.NoLinkDeviceOrZone);

        // As for Led: the keyboard summary is refreshed when a critical error appears or clears.
        var previous = Errors.TryGetValue(nameof(Name), out var error) ? error : info;
        UpdateErrorInfo(nameof(Name), info);
        if (Keyboard != null && (info.ErrorType == ErrorType.Critical || previous.ErrorType == ErrorType.Critical))
            Keyboard.ValidateKeyboard(new CustomErrorInfo());
    }

    protected override void OnIsLightChanged()
    {
        base.OnIsLightChanged();
        // StatusElement turns yellow when the key is lit, so it is re-raised here.
        OnPropertyChanged(nameof(StatusElement));
    }

    private void LogicalElements_OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateBlocked();
        Keyboard?.Validate();
    }
}
