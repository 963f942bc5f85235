/*
 * Holds the settings and owned collections of a panel device: check flags, message-keeping modes,
 * LED modes, two key-sequence passwords, a configuration date, and the devices, rays, groups,
 * tactics and access keys created on it. Changing a check flag re-runs script validation, and a
 * new Link value re-runs configuration validation. UpdateLinkCount walks rays, groups, tactics and
 * action scripts to collect the logical elements that belong to other panels, keyed by
 * ElementGuid. It stores their count in Link, which ValidateConfiguration compares against
 * MaxLogicalElement. GetCRC packs the settings into a fixed byte order and returns a CRC8
 * checksum.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using TallaRen.Vesta.Vesta.DB.Models;
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.InteropServices;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class Panel : RootDevice, IPrototype<Panel>
{
    private bool checkLeakage;
    private bool checkLoopDev;
    private bool checkLoopRs;
    private bool checkPower;
    private DateTime dataVersion;
    private uint format;
    private EKeepMsg keepAttentionMsg;
    private EKeepMsg keepBadMsg;
    private bool noSound;
    private EPassword[] password2;
    private string password2String;
    private EPassword[] password3;
    private string password3String;
    private int link;
    private ELedWorkMode ledFireMode;
    private ELedWorkMode ledAttentionMode;
    private ELedWorkMode ledBadMode;
    private ELedWorkMode ledNormaMode;

    public const int MaxZonesPerDevice = 4;

    /// <summary>
    /// Set of foreign logical elements keyed by ElementGuid, so one element reached by several
    /// paths is counted once; it is replaced by each UpdateLinkCount call and stays empty until the
    /// first call, so IsDeviceContains returns false before then.
    /// </summary>
    private Dictionary<Guid, LogicalElement> linkElement = new();

    public Panel()
    {
        ShowMsgDevices = new ObservableCollection<Device>();
        AccessKeys = new ObservableCollection<AccessKey>();
        ChildrenDevices = new SilentObservableCollection<Device>();
        Rays = new ObservableCollection<Ray>();
        Groups = new ObservableCollection<Group>();
        Tactics = new ObservableCollection<Tactic>();

        // Only ChildrenDevices is observed; the other collections raise no handler here.
        ChildrenDevices.CollectionChanged += Children_OnCollectionChanged;
    }

    #region Свойства

    #region Свойства для БД

    /// <summary>
    ///     Проверка шлейфов пуска.
    /// </summary>
    [UndoRedo]
    [Category("Контроль")]
    public bool CheckLoopRs
    {
        get => checkLoopRs;
        set
        {
            // Scripts are revalidated only when Set returns true, so assigning the same value does
            // no extra work.
            if (Set(ref checkLoopRs, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    /// <summary>
    ///     Пароль 2.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    public EPassword[] Password2
    {
        get => password2;
        set
        {
            if (Set(ref password2, value))
            {
                // The string is built with view left false, so each key shows as "*" and the real
                // sequence stays hidden.
                Password2String = GetPasswordString(Password2);
            }
        }
    }

    [NotMapped]
    public string Password2String
    {
        // Built lazily from Password2 on first read and cached; the Password2 setter refreshes the
        // cache.
        get => password2String ?? (password2String = GetPasswordString(Password2));
        set => Set(ref password2String, value);
    }

    /// <summary>
    ///     Пароль 3.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    public EPassword[] Password3
    {
        get => password3;
        set
        {
            if (Set(ref password3, value))
            {
                Password3String = GetPasswordString(Password3);
            }
        }
    }

    [NotMapped]
    public string Password3String
    {
        get => password3String ?? (password3String = GetPasswordString(Password3));
        set => Set(ref password3String, value);
    }

    /// <summary>
    ///     Дата версии конфигурации
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public DateTime DataVersion
    {
        get => dataVersion;
        set => Set(ref dataVersion, value);
    }

    /// <summary>
    ///     Проверка напряжения резервного питания.
    /// </summary>
    [UndoRedo]
    [Category("Контроль")]
    [JsonProperty]
    public bool CheckPower
    {
        get => checkPower;
        set
        {
            if (Set(ref checkPower, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    /// <summary>
    ///     Проверка экранирования КАЖД.
    /// </summary>
    [UndoRedo]
    [Category("Контроль")]
    [JsonProperty]
    public bool CheckLoopDev
    {
        get => checkLoopDev;
        set
        {
            if (Set(ref checkLoopDev, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    /// <summary>
    ///     Проверка экранирования КАС.
    /// </summary>
    [UndoRedo]
    [Category("Контроль")]
    [JsonProperty]
    public bool CheckLeakage
    {
        get => checkLeakage;
        set
        {
            if (Set(ref checkLeakage, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    /// <summary>
    ///     Сохранять неисправность.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public EKeepMsg KeepBadMsg
    {
        get => keepBadMsg;
        set => Set(ref keepBadMsg, value);
    }

    /// <summary>
    ///     Сохранять ТРЕВОГА/ВНИМАНИЕ.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public EKeepMsg KeepAttentionMsg
    {
        get => keepAttentionMsg;
        set => Set(ref keepAttentionMsg, value);
    }

    /// <summary>
    ///     Не использовать звуковое оповещение.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    public bool NoSound
    {
        get => noSound;
        set => Set(ref noSound, value);
    }

    /// <summary>
    ///     Режим элемента индикации ПОЖАР.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public ELedWorkMode LedFireMode
    {
        get => ledFireMode;
        set => Set(ref ledFireMode, value);
    }

    /// <summary>
    ///     Режим элемента индикации ВНИМАНИЕ.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public ELedWorkMode LedAttentionMode
    {
        get => ledAttentionMode;
        set => Set(ref ledAttentionMode, value);
    }
    
    /// <summary>
    ///     Режим элемента индикации НЕИСПРАВНОСТЬ.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public ELedWorkMode LedBadMode
    {
        get => ledBadMode;
        set => Set(ref ledBadMode, value);
    }
    
    /// <summary>
    ///     Режим элемента индикации НОРМА.
    /// </summary>
    [UndoRedo]
    [Category("Функциональные настройки")]
    [JsonProperty]
    public ELedWorkMode LedNormaMode
    {
        get => ledNormaMode;
        set => Set(ref ledNormaMode, value);
    }
    
    /// <summary>
    ///     Формат передачи КДБ.
    /// </summary>
    public uint Format
    {
        get => format;
        set => Set(ref format, value);
    }

    #endregion

    /// <summary>
    ///     Устройства, события которых отображаются на ПКП.
    /// </summary>
    public ObservableCollection<Device> ShowMsgDevices { get; set; }

    /// <summary>
    ///     Лучи, созданные на приборе.
    /// </summary>
    public ObservableCollection<Ray> Rays { get; set; }
    
    /// <summary>
    ///     Группы, созданные на приборе.
    /// </summary>
    public ObservableCollection<Group> Groups { get; set; }

    /// <summary>
    ///     Устройства, события которых отображаются на ПКП.
    /// </summary>
    [NotMapped]
    [Category("Функциональные настройки")]
    public List<object> ShowMsgDevicesList
    {
        // Returns a new list each time, so adding to the result does not change ShowMsgDevices;
        // assign the property to apply changes.
        get => ShowMsgDevices.ToList<object>();

        set
        {
            // The panel is always kept among the devices whose events it shows, matching the entry
            // added in SetSettings; note that the caller's list is changed too.
            if (!value.Contains(this))
            {
                value.Add(this);
            }

            SetCollection(ShowMsgDevices, value);
        }
    }

    /// <summary>
    ///     Ключи доступа.
    /// </summary>
    public ObservableCollection<AccessKey> AccessKeys { get; set; }

    /// <summary>
    ///     Устройства, подключенные к ПКП.
    /// </summary>
    public SilentObservableCollection<Device> ChildrenDevices { get; set; }

    /// <summary>
    ///     Тактики, созданные на приборе.
    /// </summary>
    public ObservableCollection<Tactic> Tactics { get; set; }

    /// <summary>
    /// Only children with an assigned address count; a child whose Address is null is left out.
    /// </summary>
    [NotMapped] public override int BusyAddressCount => ChildrenDevices.Count(item => item.Address.HasValue);

    [NotMapped] public override int MaxLogicalElement => 256;

    /// <summary>
    /// Counts links from groups through tactics marked Отображается_На_ППКП. A logical element on a
    /// button/switch ray counts once per child, and any other counts as 1. Example: a tactic
    /// holding one button-ray element with 3 children and one ordinary element gives 3 + 1 = 4.
    /// Unlike UpdateLinkCount, this sum does not merge duplicates.
    /// </summary>
    public override int CountLink => Groups.Sum(item => item.LogicalElement.TacticElements
        .Where(it => it.Type == ETypeTacticElement.Tactic && it.Tactic?.GlobalTactic == EGlobalTactic.Отображается_На_ППКП)
        .Sum(it => it.Tactic.TacticElements.Sum(i =>
        {
            if (i.Type != ETypeTacticElement.LogicalElement || i.LogicalElement == null)
            {
                return 0;
            }

            return i.LogicalElement.Ray?.ERayType is ERayType.Кнопки_и_Выключатели or ERayType.Кнопки_и_Выключатели_Адресные
                ? i.LogicalElement.Children.Count
                : 1;
        })));


    /// <summary>
    ///     Количество используемых связей.
    /// </summary>
    [NotMapped]
    public int Link
    {
        get => link;
        set
        {
            if (Set(ref link, value))
            {
                // Each new value is checked against the link limit straight away with a fresh
                // error container.
                ValidateConfiguration(new CustomErrorInfo());
            }
        }
    }

    /// <summary>
    /// Sums ConsumptionValue over this panel and every device reached through Children at any
    /// depth.
    /// </summary>
    public override decimal ConsumptionCount =>
        EnumerableEx.Return<Device>(this).Expand(item => item.Children).Sum(item => item.DeviceType.ConsumptionValue);

    #endregion

    #region Методы

    public override Panel CreateDeepCopy()
    {
        // The base copy is taken first, and then every owned collection is replaced with an empty
        // one, so the copy shares no child devices, rays, groups, tactics, keys or shown devices
        // with the source.
        var panel = (Panel)base.CreateDeepCopy();

        panel.ChildrenDevices = new SilentObservableCollection<Device>();
        // The handler has to be attached again because the constructor subscribed only the
        // collection it created itself.
        panel.ChildrenDevices.CollectionChanged += Children_OnCollectionChanged;
        panel.ShowMsgDevices = new ObservableCollection<Device>();
        panel.AccessKeys = new ObservableCollection<AccessKey>();
        panel.Rays = new ObservableCollection<Ray>();
        panel.Groups = new ObservableCollection<Group>();
        panel.Tactics = new ObservableCollection<Tactic>();
        
        return panel;
    }

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        base.SetSettings(deviceSetting);

        // Defaults are applied after the base settings so that they override the base values;
        // every check flag starts enabled and both message kinds are kept until the user resets
        // them.
        DataVersion = DateTime.MinValue;
        KeepBadMsg = EKeepMsg.До_сброса_пользователем;
        KeepAttentionMsg = EKeepMsg.До_сброса_пользователем;
        CheckConnectRs1 = true;
        CheckConnectRs2 = true;
        CheckLoopRs = true;
        CheckPower = true;
        CheckLeakage = true;
        CheckLoopDev = true;
        // The new panel shows its own events by default.
        ShowMsgDevices.Add(this);
    }

    public static string GetPasswordString(EPassword[]? passwords, bool view = false)
    {
        // Returns ResManager.NoPassword for a null or empty array; otherwise the keys are joined
        // with single spaces. Example: two keys give "* *" with view false, or "← ↑" for Влево,
        // Вверх with view true.
        return passwords == null || !passwords.Any()
            ? ResManager.NoPassword
            : string.Join(" ", passwords.ToList().Select(item => GetHtmlTag(item, view)));
    }

    private static string GetHtmlTag(EPassword password, bool view)
    {
        if (!view)
        {
            // The masked form hides which key was pressed, so only the length of the sequence is
            // visible.
            return "*";
        }

        return password switch
        {
            EPassword.Влево => "←",
            EPassword.Вверх => "↑",
            EPassword.Вправо => "→",
            EPassword.Вниз => "↓",
            _ => string.Empty
        };
    }

    public override int GetCRC()
    {
        // The byte order is part of the checksum: reordering, adding or removing a field changes
        // the CRC for the same settings. Booleans become 0 or 1, and enums use their numeric
        // value, which must fit in a byte or Convert.ToByte throws.
        var bytes = new List<byte>
        {
            Convert.ToByte(CheckConnectRs1), Convert.ToByte(CheckConnectRs2), Convert.ToByte(CheckLoopRs),
            Convert.ToByte(CheckPower), Convert.ToByte(CheckLoopDev), Convert.ToByte(CheckLeakage),
            Convert.ToByte(KeepBadMsg), Convert.ToByte(KeepAttentionMsg), Convert.ToByte(NoSound),
            Convert.ToByte(LedFireMode),Convert.ToByte(LedAttentionMode), Convert.ToByte(LedBadMode), Convert.ToByte(LedNormaMode) 
        };

        // A null password adds no bytes, so a null password and an empty array give the same
        // checksum.
        if (Password2 != null)
        {
            bytes.AddRange(Password2.Select(item => (byte)item));
        }

        if (Password3 != null)
        {
            bytes.AddRange(Password3.Select(item => (byte)item));
        }

        // Only the date part is used, so changing the time of day leaves the CRC unchanged; the 8
        // tick bytes follow the machine's byte order.
        bytes.AddRange(BitConverter.GetBytes(DataVersion.Date.Ticks));
        // Addresses are added in ascending order, so the order of the collection does not affect
        // the checksum.
        ShowMsgDevices.OrderBy(item => item.Address).ForEach(item => bytes.Add(Convert.ToByte(item.Address)));

        return CRC.CRC8(bytes.ToArray(), bytes.Count);
    }

    protected override void ValidateConfiguration(CustomErrorInfo info)
    {
        // An empty panel is only a warning; validation still continues.
        if (!ChildrenDevices.Any())
        {
            SetError(info, ErrorType.Warning, ResManager.EmptyConfig);
        }

        // The limit is exceeded only when Link is strictly greater: Link 256 with a maximum of 256
        // passes, while 257 is reported as critical.
        if (Link > MaxLogicalElement)
        {
            SetError(info, ErrorType.Critical, $"Превышен лимит связей {Link} из {MaxLogicalElement}");
        }

        // The panel's own checks run first, and the base checks are added to the same info object
        // afterwards.
        base.ValidateConfiguration(info);
    }

    /// <summary>
    ///     Определяет, содержится ли данное устройство в конфигурации.
    /// </summary>
    public bool IsDeviceContains(LogicalElement device)
    {
        // Reflects the state after the last UpdateLinkCount; devices added later are not found
        // until it runs again.
        return linkElement.ContainsKey(device.ElementGuid);
    }

    /// <summary>
    ///     Обновляет количество занимаемых связей с внешними устройствами.
    /// </summary>
    public void UpdateLinkCount()
    {
        // The set is rebuilt from scratch on every call, so elements that are no longer referenced
        // drop out of the count.
        linkElement = new Dictionary<Guid, LogicalElement>();
        var scripts = new HashSet<Script>();

        // LogicalElements must hold at least one element, because First throws on an empty
        // sequence. The action scripts of the first element are gathered together with those of
        // the rays and groups.
        foreach (var script in LogicalElements.First().ScriptElements
                     .OfType<ActionScriptElement>())
        {
            scripts.Add(script.ActionScript);
        }

        foreach (var ray in Rays)
        {
            foreach (var script in ray.LogicalElement?.ScriptElements
                         .OfType<ActionScriptElement>() ?? Enumerable.Empty<ActionScriptElement>())
            {
                scripts.Add(script.ActionScript);
            }

            // Only children whose device belongs to another panel are recorded; children without a
            // device are skipped.
            foreach (var device in ray.LogicalElement?.Children?.Where(
                         device => device.Device != null && device.Device.ParentPanel != this) ??
                     Array.Empty<LogicalElement>())
            {
                linkElement[device.ElementGuid] = device;
            }
        }

        foreach (var group in Groups)
        {
            // Group members sit two levels down, under the group's children, so both levels are
            // flattened before filtering for foreign devices.
            foreach (var logicalElement in group.LogicalElement.Children.SelectMany(item => item.Children)
                         .Where(device => device.Device != null && device.Device.ParentPanel != this))
            {
                linkElement[logicalElement.ElementGuid] = logicalElement;
            }

            foreach (var tacticElement in group.LogicalElement.TacticElements
                         .Where(it => it.Type == ETypeTacticElement.Tactic && it.Tactic?.GlobalTactic == EGlobalTactic.Отображается_На_ППКП)
                         .Select(it => it.Tactic)
                         .SelectMany(it => it.TacticElements.Where(i => i.Type == ETypeTacticElement.LogicalElement && i.LogicalElement != null)))
            {
                // For button/switch rays every child element takes its own link. Any other element
                // takes a single link under its own GUID, the same split as in CountLink.
                if (tacticElement.LogicalElement.Ray?.ERayType is ERayType.Кнопки_и_Выключатели or ERayType.Кнопки_и_Выключатели_Адресные)
                {
                    foreach (var logicalElement in tacticElement.LogicalElement.Children)
                    {
                        linkElement[logicalElement.ElementGuid] = logicalElement;
                    }
                }
                else
                {
                    linkElement[tacticElement.LogicalElement.ElementGuid] = tacticElement.LogicalElement;
                }
            }
            
            foreach (var script in group.LogicalElement.ScriptElements
                         .OfType<ActionScriptElement>())
            {
                scripts.Add(script.ActionScript);
            }
        }

        // A condition element counts when its device, ray or group lies on another panel. Scripts
        // are held in a HashSet, so a script reached from several places is scanned once, and the
        // dictionary merges repeated elements.
        foreach (var logicalElement in scripts.SelectMany(script =>
                     script.GetConditionScriptElements().SelectMany(it => it.Elements)
                         .Where(element =>
                             element.Device != null && element.Device.ParentPanel != this ||
                             element.Ray != null && element.Ray.ParentPanel != this ||
                             element.Group != null && element.Group.ParentPanel != this)))
        {
            linkElement[logicalElement.ElementGuid] = logicalElement;
        }

        // Assigning Link starts configuration validation whenever the count changes.
        Link = linkElement.Count;
    }

    #endregion
}
