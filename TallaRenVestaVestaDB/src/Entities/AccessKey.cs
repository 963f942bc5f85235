/*
 * Defines an access key entity, a code plus an action that determines which linked elements (entry
 * or exit devices, rays, groups, keyboards, panels, remote keys) the key applies to. Each link is
 * kept on both sides: the list setters first detach this key from every old element, rebuild the
 * backing collection, then attach it to each new element. The Action value is mapped through
 * AccessKeyHelper to an ESwitchElement, and that value drives both the IsEdit flags and the
 * per-list validation rules. Validation runs through GetPropertyError, which picks a check by
 * property name and passes the filled CustomErrorInfo to UpdateErrorInfo. The light methods
 * highlight the key and its related elements and hook their collection changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using Avalonia.Media;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Models;
using TallaRen.Vesta.Common.UI.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class AccessKey : Entity, ISvgImage, ILightEntity, ILightChangeElement

{
    /// <summary>
    /// Every backing collection starts empty, so the list getters and the ForEach calls in the
    /// setters and light methods have a collection to work on for a newly created key.
    /// </summary>
    public AccessKey()
    {
        DeviceLogicalElements = [];
        ZoneLogicalElements = [];
        Keys = [];
        Keyboards = [];
        Panels = [];
    }

    #region Properties

    #region DB

    private string code;

    [UndoRedo]
    [MaxLength(int.MaxValue)]
    public string Code
    {
        get => code;
        set
        {
            // Set returns false when the value is unchanged; the early return skips revalidation
            // and the Status notification in that case.
            if (!Set(ref code, value)) return;

            GetPropertyError(nameof(Code), new CustomErrorInfo());
            // Status is computed from ValidateCode, so a bound cell colour only refreshes when
            // told that Code changed.
            OnPropertyChanged(nameof(Status));
        }
    }

    private string name;

    [UndoRedo]
    [MaxLength(int.MaxValue)]
    public string Name
    {
        get => name;
        set
        {
            if (!Set(ref name, value)) return;

            GetPropertyError(nameof(Name), new CustomErrorInfo());
        }
    }

    private EAccessKeyAction action;

    [UndoRedo]
    public EAccessKeyAction Action
    {
        get => action;
        set
        {
            if (!Set(ref action, value)) return;

            // A new action changes which element kinds apply, so every link is cleared on both
            // sides, as the list setters do. The UI is notified and each list is revalidated under
            // the new ESwitchElement.
            DeviceLogicalElements.ForEach(item => item.AccessKeysDevices.Remove(this));
            DeviceLogicalElements.Clear();
            ZoneLogicalElements.ForEach(item => item.AccessKeysZones.Remove(this));
            ZoneLogicalElements.Clear();
            KeysList = null;
            KeyboardsList = null;
            PanelsList = null;

            OnPropertiesChanged(nameof(ESwitchElement), nameof(EntriesLogicalElementsList), nameof(ExitsLogicalElementsList), nameof(RaysLogicalElementsList), nameof(GroupsLogicalElementsList), nameof(KeyboardsList), nameof(PanelsList), nameof(KeysList), nameof(Code), nameof(IsEditRays), nameof(IsEditGroups), nameof(IsEditEntries), nameof(IsEditExits), nameof(IsEditPanels), nameof(IsEditKeyboards), nameof(IsEditButtons));
                
            // Name is revalidated together with the lists, because every list setter does the same
            // after a change of links.
            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(EntriesLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(ExitsLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(RaysLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(GroupsLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(KeyboardsList), new CustomErrorInfo());
            GetPropertyError(nameof(PanelsList), new CustomErrorInfo());
            GetPropertyError(nameof(KeysList), new CustomErrorInfo());
        }
    }

    /// <summary>
    /// Holds both entry and exit device elements in one collection; EntriesLogicalElementsList and
    /// ExitsLogicalElementsList are filtered views of it by the device type flags.
    /// </summary>
    public ObservableCollection<LogicalElement> DeviceLogicalElements { get; set; }

    [NotMapped]
    public List<object> EntriesLogicalElementsList
    {
        // Returns a new list on each read, so changes made to the returned list do not reach
        // DeviceLogicalElements; assign the whole list to the setter instead.
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.EntryKeyboardDevice).ToList<object>();
        set
        {
            // Detaches this key from every current device element, exits included, because the
            // whole collection is rebuilt below and every element is reattached afterwards.
            DeviceLogicalElements?.ForEach(item => item.AccessKeysDevices.Remove(this));

            // The exit subset is captured before SetCollection replaces the contents, so that
            // AddCollection can put the exits back and setting entries never drops existing exits.
            var exitsLogicalElements = ExitsLogicalElementsList;
            
            SetCollection(DeviceLogicalElements, value);
            
            AddCollection(DeviceLogicalElements, exitsLogicalElements);
                
            // Reattaching covers both the new entries and the restored exits, keeping
            // AccessKeysDevices in step with DeviceLogicalElements.
            DeviceLogicalElements?.ForEach(item => item.AccessKeysDevices.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(EntriesLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(ExitsLogicalElementsList), new CustomErrorInfo());
        }
    }

    [NotMapped]
    public List<object> ExitsLogicalElementsList
    {
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.ExitKeyboardDevice).ToList<object>();
        set
        {
            // Mirror of the entries setter: detach all, keep the entry subset, replace with the
            // new exits, restore entries, reattach all.
            DeviceLogicalElements?.ForEach(item => item.AccessKeysDevices.Remove(this));

            var entriesLogicalElements = EntriesLogicalElementsList;
            
            SetCollection(DeviceLogicalElements, value);
            
            AddCollection(DeviceLogicalElements, entriesLogicalElements);

            DeviceLogicalElements?.ForEach(item => item.AccessKeysDevices.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(ExitsLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(EntriesLogicalElementsList), new CustomErrorInfo());
        }
    }

    /// <summary>
    /// Holds both ray and group elements; an element appears in the rays view when Ray is set and
    /// in the groups view when Group is set.
    /// </summary>
    public ObservableCollection<LogicalElement> ZoneLogicalElements { get; set; }

    [NotMapped]
    public List<object> RaysLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Ray != null).ToList<object>();
        set
        {
            ZoneLogicalElements?.ForEach(item => item.AccessKeysZones.Remove(this));
            // The group subset is read before the collection is replaced, so assigning rays keeps
            // the groups that were already linked.
            var groupsLogicalElements = GroupsLogicalElementsList;
            
            SetCollection(ZoneLogicalElements, value);
            
            AddCollection(ZoneLogicalElements, groupsLogicalElements);

            ZoneLogicalElements?.ForEach(item => item.AccessKeysZones.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(RaysLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(GroupsLogicalElementsList), new CustomErrorInfo());
        }
    }

    [NotMapped]
    public List<object> GroupsLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Group != null).ToList<object>();
        set
        {
            ZoneLogicalElements?.ForEach(item => item.AccessKeysZones.Remove(this));

            // Same order as the rays setter with the roles swapped: capture rays, replace with the
            // new groups, add rays back, relink every element.
            var raysLogicalElements = RaysLogicalElementsList;
            
            SetCollection(ZoneLogicalElements, value);
            
            AddCollection(ZoneLogicalElements, raysLogicalElements);
            
            ZoneLogicalElements?.ForEach(item => item.AccessKeysZones.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(GroupsLogicalElementsList), new CustomErrorInfo());
            GetPropertyError(nameof(RaysLogicalElementsList), new CustomErrorInfo());
        }
    }

    public ObservableCollection<Key> Keys { get; set; }

    [NotMapped]
    public List<object> KeysList
    {
        // Returns a copy of Keys, so editing the returned list has no effect until it is assigned
        // back through the setter.
        get => Keys.ToList<object>();
        set
        {
            Keys?.ForEach(item =>
            {
                item.AccessKeys.Remove(this);

                // A key whose last access key is removed falls back to full access. For example, a
                // key linked only to this access key gets EKeyAccess.Full when it is dropped,
                // while a key still linked to another access key keeps its current Access.
                if (!item.AccessKeys.Any()) item.Access = EKeyAccess.Full;
            });

            SetCollection(Keys, value);
                
            Keys?.ForEach(item =>
            {
                item.AccessKeys.Add(this);
                // Every key linked to this access key is set to limited access, including keys
                // that were already in the old list and are kept.
                item.Access = EKeyAccess.Limited;
            });

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(KeysList), new CustomErrorInfo());
        }
    }

    public ObservableCollection<Keyboard> Keyboards { get; set; }

    [NotMapped]
    public List<object> KeyboardsList
    {
        get => Keyboards.ToList<object>();
        set
        {
            Keyboards?.ForEach(item => item.AccessKeys.Remove(this));
                
            SetCollection(Keyboards, value);

            Keyboards?.ForEach(item => item.AccessKeys.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(KeyboardsList), new CustomErrorInfo());
            // PanelsList is revalidated as well, since keyboards and panels are validated together
            // whenever either list changes.
            GetPropertyError(nameof(PanelsList), new CustomErrorInfo());
        }
    }

    public ObservableCollection<Panel> Panels { get; set; }

    [NotMapped]
    public List<object> PanelsList
    {
        get => Panels.ToList<object>();
        set
        {
            Panels?.ForEach(item => item.AccessKeys.Remove(this));
                
            SetCollection(Panels, value);

            Panels?.ForEach(item => item.AccessKeys.Add(this));

            GetPropertyError(nameof(Name), new CustomErrorInfo());
            GetPropertyError(nameof(KeyboardsList), new CustomErrorInfo());
            GetPropertyError(nameof(PanelsList), new CustomErrorInfo());
        }
    }
        
    #endregion

    #region NonDB

    #region Elements

    [NotMapped]
    public ESwitchElement ESwitchElement => AccessKeyHelper.GetESwitchElement(Action);

    [NotMapped] public IImage Svg => Common.UI.Icons.Element.AccessKey;

    /// <summary>
    /// The colour of the code cell: red while the code breaks its rule (ValidateCode).
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush Status
    {
        get
        {
            var info = new CustomErrorInfo();
            ValidateCode(info);
            // Only a Critical result from ValidateCode turns the cell red; any other outcome
            // leaves it transparent.
            return info.ErrorType == ErrorType.Critical ? Brushes.Red : Brushes.Transparent;
        }
    }

    [NotMapped]
    public bool IsEditRays
    {
        get
        {
            // Rays are editable only for Global or Network switch elements, and even then not for
            // the zone arming, disarming and readiness actions listed below.
            switch (ESwitchElement)
            {
                case ESwitchElement.Global or ESwitchElement.Network:
                    return Action is not (EAccessKeyAction.ZoneArmingWithBlock or EAccessKeyAction.ZoneArmingNight 
                        or EAccessKeyAction.ZoneDisarming or EAccessKeyAction.ZoneReady or EAccessKeyAction.ZoneIsNotReady);
            }

            return false;
        }
    }

    [NotMapped]
    public bool IsEditGroups
    {
        get
        {
            // Groups stay editable for every Global or Network action, unlike rays, which exclude
            // the zone actions.
            return ESwitchElement is ESwitchElement.Global or ESwitchElement.Network;
        }
    }
        
    [NotMapped]
    public bool IsEditEntries => ESwitchElement == ESwitchElement.Zone;
        
    [NotMapped]
    public bool IsEditExits => ESwitchElement == ESwitchElement.Zone;

    [NotMapped]
    public bool IsEditPanels
    {
        get
        {
            // Panels are editable for every switch element except None and RemoteDevice.
            return ESwitchElement != ESwitchElement.None && ESwitchElement != ESwitchElement.RemoteDevice;
        }
    }

    [NotMapped]
    public bool IsEditKeyboards
    {
        get
        {
            var action = Action;
            // Unlike the other flags this one looks at Action directly: keyboards are editable for
            // any action other than RemoveAccessPoint, RemoveBlock and None.
            return action != EAccessKeyAction.RemoveAccessPoint && action != EAccessKeyAction.RemoveBlock && action != EAccessKeyAction.None;
        }
    }

    [NotMapped]
    public bool IsEditButtons => ESwitchElement == ESwitchElement.RemoteDevice;

    #endregion
    #endregion

    #endregion

    /// <summary>
    /// Revalidates every property that GetPropertyError knows about, each with a fresh
    /// CustomErrorInfo so that no error carries over from an earlier check.
    /// </summary>
    public void Validate()
    {
        GetPropertyError(nameof(Code), new CustomErrorInfo());
        GetPropertyError(nameof(Name), new CustomErrorInfo());
        GetPropertyError(nameof(EntriesLogicalElementsList), new CustomErrorInfo());
        GetPropertyError(nameof(ExitsLogicalElementsList), new CustomErrorInfo());
        GetPropertyError(nameof(RaysLogicalElementsList), new CustomErrorInfo());
        GetPropertyError(nameof(GroupsLogicalElementsList), new CustomErrorInfo());
        GetPropertyError(nameof(KeyboardsList), new CustomErrorInfo());
        GetPropertyError(nameof(PanelsList), new CustomErrorInfo());
        GetPropertyError(nameof(KeysList), new CustomErrorInfo());
    }

    #region Validations
        
    #region ForCodeErrors
        
    /// <summary>
    /// Chooses the check by property name; the info object collects any error, and UpdateErrorInfo
    /// is called for every name, so a name without a case is stored with an info that no check has
    /// touched.
    /// </summary>
    public void GetPropertyError(string propertyName, CustomErrorInfo info)
    {
        switch (propertyName)
        {
            case nameof(Code):
                ValidateCode(info);
                break;
            case nameof(Name):
                ValidateName(info);
                break;
            case nameof(EntriesLogicalElementsList):
                ValidateEntries(info);
                break;
            case nameof(ExitsLogicalElementsList):
                ValidateExits(info);
                break;
            case nameof(RaysLogicalElementsList):
                ValidateRays(info);
                break;
            case nameof(GroupsLogicalElementsList):
                ValidateGroups(info);
                break;
            case nameof(KeyboardsList):
                ValidateKeyboards(info);
                break;
            case nameof(PanelsList):
                ValidatePanels(info);
                break;
            case nameof(KeysList):
                ValidateKeys(info);
                break;
        }

        UpdateErrorInfo(propertyName, info);
    }

    private void ValidateCode(CustomErrorInfo info)
    {
        // A null or empty code, or any code shorter than 16 characters, is rejected before any
        // parsing takes place.
        if (Code == null || Code.Length < 16)
        {
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.InvalidAccessKey));

            return;
        }

        // The first two hex characters give the expected checksum byte, which is compared with the
        // computed CRC8 at the end.
        if (!byte.TryParse(Code[..2], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var hexKey))
        {
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.InvalidAccessKey));

            return;
        }

        List<byte> bytes = new();

        // Hex pairs are read from the end of the code back toward index 2, so the bytes are
        // collected in reverse order. With a 16-character code, i runs 16, 14 and so on down to 4,
        // giving seven bytes from positions 14, 12, 10, 8, 6, 4 and 2.
        for (var i = Code.Length; i > 2; i -= 2)
        {
            // Any pair that is not valid hex marks the whole code invalid with the same message
            // used for the length and checksum failures.
            if (!byte.TryParse(Code.Substring(i - 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var keyByte))
            {
                SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.InvalidAccessKey));

                return;
            }

            bytes.Add(keyByte);
        }

        // The checksum is taken over the reversed bytes, so their order has to stay as collected
        // for the comparison with hexKey to hold.
        var crc = global::TallaRen.Vesta.Common.Extensions.CRC.CRC8(bytes.ToArray(), bytes.Count);
        if (crc != hexKey) SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.InvalidAccessKey));
    }
        
    private void ValidateName(CustomErrorInfo info)
    {
        // Only a null or empty name is an error; a name of spaces passes.
        if (string.IsNullOrEmpty(Name)) SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorAccessKeyName));
    }

    private void ValidateEntries(CustomErrorInfo info)
    {
        // With a Zone switch element an access key needs at least one device element; the check
        // looks at the shared collection, so entries and exits count together.
        if (ESwitchElement == ESwitchElement.Zone && !DeviceLogicalElements.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoEntries));
    }
        
    private void ValidateExits(CustomErrorInfo info)
    {
        if (ESwitchElement == ESwitchElement.Zone && !DeviceLogicalElements.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoExits));
    }
        
    private void ValidateRays(CustomErrorInfo info)
    {
        // Rays are required only for Global; Network keys fall under the groups check alone.
        if (ESwitchElement == ESwitchElement.Global && !ZoneLogicalElements.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoRays));
    }
        
    private void ValidateGroups(CustomErrorInfo info)
    {
        // The pattern binds first: the check is (Global or Network) and no zone elements, reading
        // rays and groups together.
        if (ESwitchElement is ESwitchElement.Global or ESwitchElement.Network && !ZoneLogicalElements.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoGroups));
    }
        
    private void ValidateKeyboards(CustomErrorInfo info)
    {
        // Parsed as (None or Zone or Global or Network) && no keyboards, so those switch elements
        // need at least one keyboard, while Panel and RemoteDevice do not.
        if (ESwitchElement is ESwitchElement.None or ESwitchElement.Zone
                            or ESwitchElement.Global or ESwitchElement.Network && !Keyboards.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoKeyboards));
    }
        
    private void ValidatePanels(CustomErrorInfo info)
    {
        if (ESwitchElement == ESwitchElement.Panel && !Panels.Any())
            SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoPanels));
    }
        
    private void ValidateKeys(CustomErrorInfo info)
    {
        // Only RemoteDevice access keys need linked keys, matching IsEditButtons, which enables
        // the key list for that switch element alone.
        if (ESwitchElement == ESwitchElement.RemoteDevice && !Keys.Any()) SetError(info, ErrorType.Critical, string.Join(Environment.NewLine, ResManager.ErrorNoKeys));
    }
        
    #endregion

    #endregion

    /// <summary>
    /// Highlights this key and every related keyboard, key, zone element and the device behind each
    /// device element, then hooks the collections so that later additions are handled by
    /// LightElementHelper.
    /// </summary>
    public void LightRelatedElement()
    {
        IsLight = true;
        Keyboards.ForEach(item => item.IsLight = true);
        Keys.ForEach(item => item.IsLight = true);
        ZoneLogicalElements.ForEach(item => item.IsLight = true);
        DeviceLogicalElements.ForEach(item => item.Device.IsLight = true);

        // Each call adds another handler to each collection, so calls should be paired with
        // UnsubscribeLightElement to avoid repeated handling.
        Keyboards.CollectionChanged += LightElementHelper.OnCollectionChanged;
        Keys.CollectionChanged += LightElementHelper.OnCollectionChanged;
        ZoneLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
    }
        
    /// <summary>
    /// Removes the handlers added by LightRelatedElement and leaves the IsLight flags untouched.
    /// </summary>
    public void UnsubscribeLightElement()
    {
        Keyboards.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        Keys.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        ZoneLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
    }
      
    /// <summary>
    /// Highlights this key alone, without touching its related elements or subscribing to anything.
    /// </summary>
    public void AddLightEntity()
    {
        IsLight = true;
    }
    
    public void RemoveLightEntity()
    {
        IsLight = false;
    }

    /// <summary>
    /// Raises a change for KeysList only, for when Keys has changed without going through the
    /// KeysList setter.
    /// </summary>
    internal void UpdateKeys()
    {
        OnPropertiesChanged(nameof(KeysList));
    }

    [NotMapped]
    public List<ModeElementNode> AccessKeyModeTypes { get; } = AccessKeyHelper.AccessKeyModeTypes;
}
