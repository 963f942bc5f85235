/*
 * Holds one section of a keyboard: the zone (group) it shows, its fire zones and its leakage, door
 * and "done OK" devices, each kept in step with the back-list on the linked item. Setting the zone
 * or any link list reruns the section's own check and then the keyboard's zone and counter check.
 * The reset and start buttons are not stored on the section; they are found each time among the
 * keyboard's keys by type and by the section's address, so changing Address makes the section
 * point at other keys. CreateDeepCopy gives a detached copy that still points at the same linked
 * items.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities;

/// <summary>
/// A section of a fire keyboard: shows one zone (a group) with its fire zones (rays) and the
/// leakage, door and "done OK" devices watched for it. Its buttons are the keyboard keys that carry
/// the section's address.
/// </summary>
public sealed class Section : KeyboardElement, IPrototype<Section>, ILightChangeElement, IDescribed
{
    private int address;
    private string description;
    private double fontSize;
    private int keyboardId;
    private Keyboard keyboard;
    private bool leakageSound;
    private EOrientation orientation;
    private int? zoneId;
    private Group? zone;

    public Section()
    {
        FireZones = [];
        LeakageDevices = [];
        DoorDevices = [];
        DoneOkDevices = [];
    }

    [NotMapped]
    public override string ElementId => $"{ElementGuid}";

    [NotMapped]
    public override string ParentElementId => $"{Keyboard?.ElementGuid}";

    /// <summary>
    /// The section is shown and ordered by its address, so two sections with the same address get
    /// the same name and priority.
    /// </summary>
    [NotMapped]
    public override string Name => $"{Address}";

    public override int Priority => Address;

    public int Address
    {
        get => address;
        set => Set(ref address, value);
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

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public bool LeakageSound
    {
        get => leakageSound;
        set => Set(ref leakageSound, value);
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
            // Set returns false for an unchanged value, so ParentElementId is announced only on a
            // real change.
            if (Set(ref keyboardId, value))
                OnPropertyChanged(nameof(ParentElementId));
        }
    }

    public int? ZoneId
    {
        get => zoneId;
        set => Set(ref zoneId, value);
    }

    /// <summary>
    /// The zone shown by the section; the zone's list of sections follows.
    /// </summary>
    [UndoRedo]
    [Category(@"Функциональные настройки")]
    public Group? Zone
    {
        get => zone;
        set
        {
            // The old zone is kept before Set overwrites the field, so the section can still be
            // taken out of that zone's list.
            var old = zone;
            if (!Set(ref zone, value))
                return;

            // The old zone loses the section before the new one gains it; the Contains check stops
            // a second entry when the zone's list already holds the section.
            old?.Sections.Remove(this);
            if (value != null && !value.Sections.Contains(this))
                value.Sections.Add(this);
            // Runs only after the zone really changed, so an unchanged value causes no
            // revalidation.
            Validate();
            Keyboard?.ValidateKeyboardZonesAndCounters(new CustomErrorInfo());
        }
    }

    public ObservableCollection<Ray> FireZones { get; set; }

    public ObservableCollection<Device> LeakageDevices { get; set; }

    public ObservableCollection<Device> DoorDevices { get; set; }

    public ObservableCollection<Device> DoneOkDevices { get; set; }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> FireZonesList
    {
        get => FireZones.ToList<object>();
        set
        {
            // Back-links are dropped from the current rays before the list is replaced, and added
            // to the new rays after it; reversing these steps would leave the section in the old
            // rays' FireSections. The three device lists below follow the same order.
            FireZones.ForEach(item => item.FireSections.Remove(this));
            SetCollection(FireZones, value);
            FireZones.ForEach(item => item.FireSections.Add(this));
            LinksChanged();
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> LeakageDevicesList
    {
        get => LeakageDevices.ToList<object>();
        set
        {
            LeakageDevices.ForEach(item => item.LeakageSections.Remove(this));
            SetCollection(LeakageDevices, value);
            LeakageDevices.ForEach(item => item.LeakageSections.Add(this));
            LinksChanged();
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> DoorDevicesList
    {
        get => DoorDevices.ToList<object>();
        set
        {
            DoorDevices.ForEach(item => item.DoorSections.Remove(this));
            SetCollection(DoorDevices, value);
            DoorDevices.ForEach(item => item.DoorSections.Add(this));
            LinksChanged();
        }
    }

    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> DoneOkDevicesList
    {
        get => DoneOkDevices.ToList<object>();
        set
        {
            DoneOkDevices.ForEach(item => item.DoneOkSections.Remove(this));
            SetCollection(DoneOkDevices, value);
            DoneOkDevices.ForEach(item => item.DoneOkSections.Add(this));
            LinksChanged();
        }
    }

    /// <summary>
    /// The section's reset button: the keyboard's Reset key at the section's address (the
    /// AddSectionButtons migration turned the section's button columns into such keys).
    /// </summary>
    [NotMapped]
    public Key? ResetKey => SectionKey(EKeyType.Reset);

    [NotMapped]
    public EKeyAccess? ResetKeyAccess
    {
        get => ResetKey?.Access;
        // A null access is ignored, and so is any value when the section has no matching key.
        set => SetAccess(ResetKey, value);
    }

    /// <summary>
    /// The reset key's access keys; the key's own rule then sets its access.
    /// </summary>
    [NotMapped]
    public List<object> ResetKeyAccessKeysList
    {
        get => ResetKey?.AccessKeysList ?? [];
        // With no matching key the getter yields an empty list and the setter does nothing.
        set => SetAccessKeys(ResetKey, value, nameof(ResetKeyAccess));
    }

    /// <summary>
    /// The section's start button: the keyboard's Start key at the section's address.
    /// </summary>
    [NotMapped]
    public Key? StartKey => SectionKey(EKeyType.Start);

    [NotMapped]
    public EKeyAccess? StartKeyAccess
    {
        get => StartKey?.Access;
        set => SetAccess(StartKey, value);
    }

    [NotMapped]
    public List<object> StartKeyAccessKeysList
    {
        get => StartKey?.AccessKeysList ?? [];
        set => SetAccessKeys(StartKey, value, nameof(StartKeyAccess));
    }

    private static void SetAccess(Key? key, EKeyAccess? access)
    {
        if (key is not null && access is { } value)
            key.Access = value;
    }

    private void SetAccessKeys(Key? key, List<object> accessKeys, string accessName)
    {
        if (key is null)
            return;

        key.AccessKeysList = accessKeys;
        OnPropertyChanged(accessName);
    }

    /// <summary>
    /// Null when the section has no keyboard or the keyboard has no key of this type at this
    /// address, for example a Start key at address 3 for a section at address 3.
    /// </summary>
    private Key? SectionKey(EKeyType type) => Keyboard?.Keys.FirstOrDefault(item => item.Type == type && item.Address == Address);

    public Section CreateDeepCopy()
    {
        // Same scheme as Led: a detached copy holding new collections of the same linked items.
        var copy = (Section)MemberwiseClone();
        // An Id of 0 marks the copy as new, and clearing the keyboard field leaves it unattached
        // to any keyboard.
        copy.Id = 0;
        copy.keyboard = null;
        // Each list is new, but it holds the same rays and devices, and their back-lists do not
        // get the copy; the zone field is copied as is, without adding the copy to the zone's
        // Sections.
        copy.FireZones = [];
        FireZones.ForEach(copy.FireZones.Add);
        copy.LeakageDevices = [];
        LeakageDevices.ForEach(copy.LeakageDevices.Add);
        copy.DoorDevices = [];
        DoorDevices.ForEach(copy.DoorDevices.Add);
        copy.DoneOkDevices = [];
        DoneOkDevices.ForEach(copy.DoneOkDevices.Add);
        return copy;
    }

    public void AddLightEntity()
    {
        IsLight = true;
        // Needs Keyboard to be set; lighting a section always lights its keyboard too.
        Keyboard.IsLight = true;
    }

    public void RemoveLightEntity()
    {
        IsLight = false;
        // The keyboard's flag is not cleared here; CheckLightKeyboard decides what happens to it.
        EntitiesHelper.LightElementHelper.CheckLightKeyboard(Keyboard);
    }

    /// <summary>
    /// Fire zones or watched devices make sense only for a section that shows a zone.
    /// </summary>
    internal void Validate()
    {
        var info = new CustomErrorInfo();
        // Links without a zone give a Critical error under the Name property; a section with no
        // links and no zone gets no error.
        if (Zone == null && (FireZones.Any() || LeakageDevices.Any() || DoorDevices.Any() || DoneOkDevices.Any()))
            SetError(info, ErrorType.Critical, ResManager.NoLinkDeviceOrZone);

        // The previous error is read before UpdateErrorInfo replaces it; when none is stored yet,
        // the new info stands in as the previous one.
        var previous = Errors.TryGetValue(nameof(Name), out var error) ? error : info;
        UpdateErrorInfo(nameof(Name), info);
        // The keyboard is revalidated when the error turns Critical, stays Critical or stops being
        // Critical; for example, setting a zone on a section with fire zones clears a previous
        // Critical error and revalidates the keyboard.
        if (Keyboard != null && (info.ErrorType == ErrorType.Critical || previous.ErrorType == ErrorType.Critical))
            Keyboard.ValidateKeyboard(new CustomErrorInfo());
    }

    private void LinksChanged()
    {
        // The section's own check runs first, then the keyboard's zone and counter check.
        Validate();
        Keyboard?.ValidateKeyboardZonesAndCounters(new CustomErrorInfo());
    }
}
