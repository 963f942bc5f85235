/*
 * Models one keyboard indicator as an editable entity: its address, mode, colour, sound, text
 * settings and the logical elements bound to it, split into device elements and zone elements.
 * Changing Mode drives most of the rest. It picks a default colour, clears both bindings,
 * recomputes the three status brushes and reruns validation. The four list properties are editing
 * views over the two collections: each setter replaces its own subset, keeps the sibling subset,
 * and keeps the LedsDevices or LedsZones back-references in step. Changes to either collection
 * refresh the schematic colour and revalidate the owning keyboard, and Critical errors also reach
 * the keyboard.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Avalonia.Media;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class Led : KeyboardElement, IPrototype<Led>, ISelectedElement, ISvgImage, INoCompareMessage<Led>, ILightEntity, ILightChangeElement, IDescribed
{
    #region Поля
    
    private int address;

    private Keyboard keyboard;

    /// <summary>
    /// Null means no mode is set: ESwitchElement is then None, the status brushes are white, and
    /// the Mode setter also clears Sound and Description.
    /// </summary>
    private ELedMode? mode;

    private ELedColor ledColor;

    private bool sound;

    /// <summary>
    /// Cache of the three status brushes. The Status getter overwrites it on every read, so it
    /// matches the current Mode and LedColor whenever it is read.
    /// </summary>
    private IImmutableSolidColorBrush[] status;

    private int keyboardId;
    private string description;
    private double fontSize;
    private EOrientation orientation;
    private bool isSelected;

    #endregion

    #region PublicProperty

    /// <summary>
    /// Конструктор
    /// </summary>
    public Led()
    {
        // Both collections start empty and are subscribed before any use, so every later add,
        // remove or clear refreshes StatusElement and asks the keyboard to revalidate;
        // CreateDeepCopy repeats this wiring for the copy.
        DeviceLogicalElements = [];
        ZoneLogicalElements = [];
        DeviceLogicalElements.CollectionChanged += LogicalElements_OnCollectionChanged;
        ZoneLogicalElements.CollectionChanged += LogicalElements_OnCollectionChanged;
    }
    
    /// <summary>
    /// Id для вычисления логической структуры 
    /// </summary>
    [NotMapped]
    public override string ElementId => $"{ElementGuid}";
    
    /// <summary>
    /// Адрес
    /// </summary>
    public int Address
    {
        get => address;
        // Priority and Name are computed from this value, and GetLinKey uses it to find the
        // matching key.
        set => Set(ref address, value);
    }

    /// <summary>
    /// Приоритет
    /// </summary>
    public override int Priority => Address;
    
    /// <summary>
    /// Имя таблицы
    /// </summary>
    [NotMapped]
    public override string Name => string.Format(ResManager.KeyboardLed, Address);

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public bool Sound
    {
        get => sound;
        set => Set(ref sound, value);
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public ELedMode? Mode
    {
        get => mode;
        set
        {
            // Set returns false when the value is unchanged, so assigning the same mode again
            // keeps the existing bindings instead of clearing them.
            if(!Set(ref mode, value)) 
                return;

            // A new mode gets a default colour: Green for AreaMonitoringStatus and Red for every
            // other mode, including null. Setting LedColor here already recomputes Status and
            // validates once, before the bindings are cleared below.
            LedColor = value is ELedMode.AreaMonitoringStatus ? ELedColor.Green : ELedColor.Red;
            // Bindings made for the old mode are dropped. Each Clear fires the collection handler,
            // which refreshes StatusElement and revalidates the keyboard.
            DeviceLogicalElements.Clear();
            ZoneLogicalElements.Clear();
            Status = GetStatusColor();
            // These properties are computed from Mode and raise no notification of their own. The
            // UI is told here that the element type, the four lists and their visibility flags
            // changed.
            OnPropertiesChanged(nameof(ESwitchElement), nameof(EntriesLogicalElementsList), nameof(ExitsLogicalElementsList), nameof(RaysLogicalElementsList), nameof(GroupsLogicalElementsList), nameof(IsVisibleRays), nameof(IsVisibleGroups), nameof(IsVisibleEntries), nameof(IsVisibleExits));
            ValidateLed(new CustomErrorInfo());
            // Clearing the mode, as ClearSetting does, also resets Sound and Description; a
            // non-null mode keeps them.
            if (Mode != null) return;
            Sound = false;
            Description = String.Empty;
        }
    }

    [UndoRedo]
    [JsonProperty]
    [Category(@"Функциональные настройки")]
    public ELedColor LedColor
    {
        get => ledColor;
        set
        {
            if (!Set(ref ledColor, value))
                return;
            
            // Status is recomputed for any colour change. Only UserAlarm, AreaMonitoringStatus and
            // AreaResetStatus read LedColor in GetStatusColor. Validation reruns because one check
            // in ValidateLed depends on the colour.
            Status = GetStatusColor();
            ValidateLed(new CustomErrorInfo());
        }
    }
        
    /// <summary>
    /// Клавиатура
    /// </summary>
    public Keyboard Keyboard
    {
        get => keyboard;
        set => Set(ref keyboard, value);
    }

    /// <summary>
    /// ИД родительского элемента
    /// </summary>
    public int KeyboardId
    {
        get => keyboardId;
        set
        {
            // ParentElementId is built from Keyboard rather than from KeyboardId, but it is still
            // announced as changed when the id changes.
            if (Set(ref keyboardId, value))
                OnPropertyChanged(nameof(ParentElementId));
        }
    }

    [NotMapped]
    public override string ParentElementId => $"{Keyboard.ElementGuid}";

    /// <summary>
    /// Логический элемент
    /// </summary>
    public ObservableCollection<LogicalElement> DeviceLogicalElements { get; set; }

    /// <summary>
    /// Список привязанных входов
    /// </summary>
    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> EntriesLogicalElementsList
    {
        // Entries are the device elements whose device type is an entry keyboard device or a power
        // keyboard device.
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.EntryKeyboardDevice ||
                                                   item.Device.DeviceType.PowerKeyboardDevice).ToList<object>();
        set
        {
            // Detaches this indicator from the back-reference list of every current device element
            // before the collection is rebuilt.
            DeviceLogicalElements?.ForEach(item => item.LedsDevices.Remove(this));
            // The exits must be read before SetCollection replaces the contents, or they would be
            // lost; they are appended after the new entries. Example: with entries A and B and
            // exit X, assigning [C] leaves the collection as C, X.
            var exits = ExitsLogicalElementsList;
            DeviceLogicalElements.SetCollection(value);
            DeviceLogicalElements.AddCollection(exits);
            // Reattaches this indicator to every element now in the collection, including the kept
            // exits, so the back-references mirror DeviceLogicalElements.
            DeviceLogicalElements?.ForEach(item => item.LedsDevices.Add(this));
            ValidateLed(new CustomErrorInfo());
        }
    }

    /// <summary>
    /// Список привязанных выходов
    /// </summary>
    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> ExitsLogicalElementsList
    {
        get => DeviceLogicalElements.Where(item => item.Device.DeviceType.ExitKeyboardDevice).ToList<object>();
            set
            {
                // Same scheme as the entries setter with the roles swapped: the current entries
                // are kept and appended after the new exits.
                DeviceLogicalElements?.ForEach(item => item.LedsDevices.Remove(this));
                var entries = EntriesLogicalElementsList;
                DeviceLogicalElements.SetCollection(value);
                DeviceLogicalElements.AddCollection(entries);
                DeviceLogicalElements?.ForEach(item => item.LedsDevices.Add(this));
                ValidateLed(new CustomErrorInfo());
            }
    }

    /// <summary>
    /// Логический элемент
    /// </summary>
    public ObservableCollection<LogicalElement> ZoneLogicalElements { get; set; }

    /// <summary>
    /// Список привязанных лучей
    /// </summary>
    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> RaysLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Ray != null).ToList<object>();
            set
            {
                // Zone elements follow the same pattern through LedsZones: the groups are read
                // first, the rays are replaced, and then the groups are appended again.
                ZoneLogicalElements?.ForEach(item => item.LedsZones.Remove(this));
                var groups = GroupsLogicalElementsList;
                ZoneLogicalElements.SetCollection(value);
                ZoneLogicalElements.AddCollection(groups);
                ZoneLogicalElements?.ForEach(item => item.LedsZones.Add(this));
                ValidateLed(new CustomErrorInfo());
            }
    }

    /// <summary>
    /// Список привязанных секций
    /// </summary>
    [NotMapped]
    [Category(@"Функциональные настройки")]
    public List<object> GroupsLogicalElementsList
    {
        get => ZoneLogicalElements.Where(item => item.Group != null).ToList<object>();
        set
        {
            // Mirror of the rays setter: the rays are kept and appended after the new groups, and
            // LedsZones is rebuilt for all of them.
            ZoneLogicalElements?.ForEach(item => item.LedsZones.Remove(this));
            var rays = RaysLogicalElementsList;
            ZoneLogicalElements.SetCollection(value);
            ZoneLogicalElements.AddCollection(rays);
            ZoneLogicalElements?.ForEach(item => item.LedsZones.Add(this));
            ValidateLed(new CustomErrorInfo());
        }
    }

    /// <summary>
    /// Цвета состояний индикатора
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush[] Status
    {
        // Each read recomputes the brushes and stores them without raising a change. Only
        // assignments through the setter, as in the Mode and LedColor setters, notify listeners.
        get => status = GetStatusColor();
        set => Set(ref status, value);
    }

    /// <summary>
    /// Тип привязываемых элементов к индикатору 
    /// </summary>
    [NotMapped]
    public ESwitchElement ESwitchElement => Mode switch
    {
        ELedMode.PattlockOn or ELedMode.PattlockOff or ELedMode.PattlockConnection or ELedMode.PattlockResetAlarm
            or ELedMode.UserPSS or ELedMode.UserCallCenter or null => ESwitchElement.None,
        ELedMode.EntryAlarm or ELedMode.AlarmManualConfirmed or ELedMode.UserAlarm or ELedMode.EntryFailure
            or ELedMode.ExitFailure or ELedMode.EntryBlocked or ELedMode.ExitAlarm => ESwitchElement.Device,
        ELedMode.SecurityFailure or ELedMode.AreaMonitoringStatusInstantaneousAlarm or ELedMode.SecurityNotConfirmed or ELedMode.AreaMonitoringStatus
            or ELedMode.AreaResetStatus or ELedMode.AreaResetStatusInstantaneousAlarm or ELedMode.AreaResetStatusResistanceAlarm => ESwitchElement.Zone,
        _ => throw new ArgumentOutOfRangeException()
    };

    /// <summary>
    /// Описание индикатора
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    [MaxLength(int.MaxValue)]
    public string Description
    {
        get => description;
        set => Set(ref description, value);
    }
        
    /// <summary>
    /// Размер шрифта
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    public double FontSize
    {
        get => fontSize;
        set
        {
            if (!Set(ref fontSize, value)) 
                return;

            // Only ELDT1 and EKR keyboards yield a linked key. For any other keyboard type
            // GetLinKey returns null, and the size stays on the indicator alone.
            var key = GetLinKey();
            if(key != null)
                key.FontSize = FontSize;
        }
    }

    /// <summary>
    /// Ориентация текста
    /// </summary>
    [UndoRedo]
    [JsonProperty]
    [Category(@"Настройки описания текста")]
    public EOrientation Orientation
    {
        get => orientation;
        set
        {
            if (!Set(ref orientation, value)) 
                return;

            // Orientation is mirrored onto the linked key in the same way as FontSize.
            var key = GetLinKey();
            if (key != null)
                key.Orientation = Orientation;
        }
    }

    /// <summary>
    /// Создание глубокой копии
    /// </summary>
    /// <returns></returns>
    public Led CreateDeepCopy()
    {
        // MemberwiseClone copies every field, including the collection references. The collections
        // are replaced below so that the copy and the source do not share and edit the same lists.
        var newLed = (Led)MemberwiseClone();
        // With Id 0 and a null Keyboard, the copy carries no stored identity and no parent
        // keyboard.
        newLed.Id = 0;
        newLed.Keyboard = null;
        newLed.DeviceLogicalElements = [];
        // The copy gets new collections holding the same LogicalElement objects. Their LedsDevices
        // and LedsZones lists are not updated to include the copy.
        DeviceLogicalElements.ForEach(newLed.DeviceLogicalElements.Add);
        newLed.ZoneLogicalElements = [];
        ZoneLogicalElements.ForEach(newLed.ZoneLogicalElements.Add);
        // The handler is taken from the copy, so collection changes on the copy refresh the
        // copy's StatusElement and validate the copy's Keyboard.
        newLed.DeviceLogicalElements.CollectionChanged += newLed.LogicalElements_OnCollectionChanged;
        newLed.ZoneLogicalElements.CollectionChanged += newLed.LogicalElements_OnCollectionChanged;
        return newLed;
    }
    #endregion

    #region PrivateProperty

    /// <summary>
    /// Цевт состояния индикатора на схеме клавиатуры
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush StatusElement => IsSelected ? Brushes.Fuchsia : (IsLight ? Brushes.Yellow : (IsBlocked? Brushes.DeepSkyBlue : Brushes.Transparent));

    /// <summary>
    /// Установка цвета для состяний лампочки
    /// </summary>
    private IImmutableSolidColorBrush[] GetStatusColor()
    {
        // Returns three brushes per mode. UserAlarm, AreaMonitoringStatus and AreaResetStatus take
        // all three from LedColor; for example, AreaMonitoringStatus with Green gives three green
        // brushes. A null mode gives three white brushes. A colour or mode outside the listed
        // cases throws ArgumentOutOfRangeException.
        return Mode switch
        {
            ELedMode.PattlockOn => [Brushes.Red, Brushes.Red, Brushes.Red],
            ELedMode.PattlockOff => [Brushes.Red, Brushes.Red, Brushes.Red],
            ELedMode.SecurityFailure => [Brushes.Red, Brushes.Yellow, Brushes.Green],
            ELedMode.AreaMonitoringStatusInstantaneousAlarm => [Brushes.Red, Brushes.Yellow, Brushes.Green],
            ELedMode.SecurityNotConfirmed => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.UserAlarm or ELedMode.AreaMonitoringStatus or ELedMode.AreaResetStatus => LedColor switch
            {
                ELedColor.Red => [Brushes.Red, Brushes.Red, Brushes.Red],
                ELedColor.Green => [Brushes.Green, Brushes.Green, Brushes.Green],
                ELedColor.Yellow => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
                _ => throw new ArgumentOutOfRangeException()
            },
            ELedMode.EntryAlarm => [Brushes.Red, Brushes.Yellow, Brushes.Green],
            ELedMode.ExitAlarm => [Brushes.Red, Brushes.Yellow, Brushes.Green],
            ELedMode.PattlockConnection => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.PattlockResetAlarm => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.UserPSS => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.UserCallCenter => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.EntryFailure => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.ExitFailure => [Brushes.Yellow, Brushes.Yellow, Brushes.Yellow],
            ELedMode.AlarmManualConfirmed => [Brushes.Green, Brushes.Green, Brushes.Green],
            ELedMode.EntryBlocked => [Brushes.Red, Brushes.Yellow, Brushes.Green],
            ELedMode.AreaResetStatusInstantaneousAlarm => [Brushes.Green, Brushes.Green, Brushes.Green],
            ELedMode.AreaResetStatusResistanceAlarm => [Brushes.Green, Brushes.Green, Brushes.Green],
            null => [Brushes.White, Brushes.White, Brushes.White],
            _ => throw new ArgumentOutOfRangeException()
        };
    }
    #endregion

    /// <summary>
    /// Выделен элемент 
    /// </summary>
    [NotMapped]
    public new bool IsSelected
    {
        get => isSelected;
        set
        {
            // IsSelected is declared with new, so only access typed as Led reaches this setter. It
            // raises StatusElement because selection takes precedence there: Fuchsia wins over the
            // yellow lit, blue blocked and transparent states.
            if(!Set(ref isSelected, value))
                return;
            
            OnPropertyChanged(nameof(StatusElement));
        }
    }
     
    /// <summary>
    /// Ссылка на иконку
    /// </summary>
    [NotMapped]
    public IImage Svg => Icons.Element.Led;

    /// <summary>
    /// Заблокирован
    /// </summary>
    [NotMapped]
    public bool IsBlocked
    {
        get
        {
            // Device bindings are checked first. If there are any, the indicator is blocked when
            // at least one device has State false, and zone bindings are not examined. Otherwise
            // it is blocked when any bound ray or group is Blocked, and with no bindings it is not
            // blocked.
            if (DeviceLogicalElements.Any())
                return DeviceLogicalElements.Any(item => !item.Device.State);
            if (ZoneLogicalElements.Any())
                return ZoneLogicalElements.Any(item => item.Ray?.Blocked == EStateBlocked.Blocked || item.Group?.Blocked == EStateBlocked.Blocked);
            return false;
        }
    }
    
    /// <summary>
    /// Может ли отображать входы
    /// </summary>
    [NotMapped]
    public bool IsVisibleEntries => ESwitchElement == ESwitchElement.Device && Mode is not (ELedMode.ExitFailure or ELedMode.ExitAlarm);

    /// <summary>
    /// Может ли отображать выходы
    /// </summary>
    [NotMapped]
    public bool IsVisibleExits => ESwitchElement == ESwitchElement.Device && Mode is not ELedMode.EntryBlocked;

    /// <summary>
    /// Может ли отображать лучи
    /// </summary>
    [NotMapped]
    public bool IsVisibleRays => ESwitchElement == ESwitchElement.Zone && Mode is not (ELedMode.AreaMonitoringStatusInstantaneousAlarm or ELedMode.AreaMonitoringStatus 
        or ELedMode.AreaResetStatus or ELedMode.AreaResetStatusInstantaneousAlarm or ELedMode.AreaResetStatusResistanceAlarm);

    /// <summary>
    /// Может ли отображать секции
    /// </summary>
    [NotMapped]
    public bool IsVisibleGroups => ESwitchElement == ESwitchElement.Zone && Mode is not ELedMode.SecurityFailure;
    
    /// <summary>
    /// Формирует сообщение для поиска отличий
    /// </summary>
    public string GetNoCompareMessage(Led element)
    {
        // Starts with a header line, then appends one entry per differing setting for Sound, Mode,
        // device addresses and zone addresses. Address, LedColor, Description, FontSize and
        // Orientation are not compared.
        var message = ResManager.NoCompareSettings + "\n";

        if (Sound != element.Sound)
            message += GetNoCompareMessage(ResManager.Sound, Sound , element.Sound);

        // A null mode is shown as an empty string on its side.
        if (Mode != element.Mode)
            message += GetNoCompareMessage(ResManager.Mode, Mode == null ? string.Empty : Mode.Value.GetDisplayValue(), element.Mode == null ? string.Empty : element.Mode.Value.GetDisplayValue());


        // Addresses are compared as space-joined strings, so the same elements in a different
        // order count as a difference. An empty side is shown as ResManager.No.
        if (string.Join(" ", DeviceLogicalElements.Select(item => item.AddressString)) !=
            string.Join(" ", element.DeviceLogicalElements.Select(item => item.AddressString)))
            message += GetNoCompareMessage(ResManager.Devices, DeviceLogicalElements.Any() ? string.Join(" ", DeviceLogicalElements.Select(item => item.AddressString)) : ResManager.No,
                element.DeviceLogicalElements.Any() ? string.Join(" ", element.DeviceLogicalElements.Select(item => item.AddressString)) : ResManager.No);

        if (string.Join(" ", ZoneLogicalElements.Select(item => item.AddressString)) !=
            string.Join(" ", element.ZoneLogicalElements.Select(item => item.AddressString)))
            message += GetNoCompareMessage(ResManager.Zones, ZoneLogicalElements.Any() ? string.Join(" ", ZoneLogicalElements.Select(item => item.AddressString)) : ResManager.No,
                element.ZoneLogicalElements.Any() ? string.Join(" ", element.ZoneLogicalElements.Select(item => item.AddressString)) : ResManager.No);

        return message;
    }

    /// <summary>
    /// Получить CRC
    /// </summary>
    public override int GetCRC()
    {
        // The checksum covers five bytes: the address, sound as 1 or 0, the mode's numeric value
        // (0 when null), and the counts of device and zone bindings. Example: address 12, sound
        // on, two device elements and no zones gives 12, 1, mode, 2, 0. Convert.ToByte throws
        // OverflowException when the address or a count exceeds 255.
        var list = new List<byte>
        {
            Convert.ToByte(Address), 
            Convert.ToByte(Sound),
            Convert.ToByte(Mode), 
            Convert.ToByte(DeviceLogicalElements.Count),
            Convert.ToByte(ZoneLogicalElements.Count)
        };

        return CRC.CRC8(list.ToArray(), list.Count);
    }
    
    /// <summary>
    /// Подключить связанные элементы
    /// </summary>
    public void LightRelatedElement()
    {
        // Lights this indicator, its keyboard, every bound zone element and the device of every
        // bound device element. It then subscribes LightElementHelper, so later changes to either
        // collection are passed to it as well.
        IsLight = true;
        Keyboard.IsLight = true;
        ZoneLogicalElements.ForEach(item => item.IsLight = true);
        DeviceLogicalElements.ForEach(item => item.Device.IsLight = true);
        ZoneLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged += LightElementHelper.OnCollectionChanged;
    }


    /// <summary>
    /// Отключить связанные элементы 
    /// </summary>
    public void UnsubscribeLightElement()
    {
        // Each call removes one subscription per collection. If LightRelatedElement ran several
        // times, as many calls are needed to detach fully.
        ZoneLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        DeviceLogicalElements.CollectionChanged -= LightElementHelper.OnCollectionChanged;
    }

    /// <summary>
    /// Добавление сущности на подсветку
    /// </summary>
    public void AddLightEntity()
    {
        // Unlike LightRelatedElement, only the indicator and its keyboard are lit; the bound
        // elements are left as they are.
        IsLight = true;
        Keyboard.IsLight = true;
    }
    /// <summary>
    /// Удаление сущности из светящихся
    /// </summary>
    public void RemoveLightEntity()
    {
        IsLight = false;
        // The keyboard flag is not cleared directly; LightElementHelper.CheckLightKeyboard handles
        // the keyboard.
        LightElementHelper.CheckLightKeyboard(Keyboard);
    }
    /// <summary>
    /// Проверить сущность на валидацию во всех закладках
    /// </summary>
    internal void Validate()
    {
        // Validation is keyed on the Name property, so this runs ValidateLed with a fresh error
        // info.
        GetPropertyError("Name", new CustomErrorInfo());
    }
    
    public void GetPropertyError(string propertyName, CustomErrorInfo info)
    {
        // Any other property name leaves info untouched.
        if (propertyName == "Name")
            ValidateLed(info);
    }
    /// <summary>
    /// Checks run in order, and only the first match is recorded. Critical when the mode needs
    /// bindings but none exist. Warning when every bound device has State false. Warning for
    /// AreaResetStatusInstantaneousAlarm whatever its colour, or for AreaMonitoringStatus with a
    /// colour other than Green, because &amp;&amp; binds tighter than ||.
    /// </summary>
    private void ValidateLed(CustomErrorInfo info)
    {
        //Led с привязкой разделов или шлейфов отправка ошибки
        if(ESwitchElement != ESwitchElement.None && !ZoneLogicalElements.Any() && !DeviceLogicalElements.Any())
            info.SetError(ErrorType.Critical, ResManager.NoLinkDeviceOrZone);
        //Led с привязкой приборов отправка ошибки 
        else if(DeviceLogicalElements.Any() && DeviceLogicalElements.All(it => !it.Device.State))
            info.SetError(ErrorType.Warning, ResManager.AllDeviceTurnOff);
        //Led с нарушенным цветом, если режим мигает отправляет ошибку
        else if(Mode is ELedMode.AreaResetStatusInstantaneousAlarm || Mode is ELedMode.AreaMonitoringStatus && LedColor != ELedColor.Green)
            info.SetError(ErrorType.Warning, ResManager.LedColorError);
        
        // The error stored before this run is read before UpdateErrorInfo replaces it. When none
        // is stored, the new info is used for the comparison.
        var error = Errors.TryGetValue(nameof(Name), out var oldError) ? oldError : info;
        UpdateErrorInfo(nameof(Name),info);
        // The keyboard is revalidated only when the new or the previous error is Critical, so
        // warnings alone do not cascade to the keyboard.
        if (Keyboard != null && (info.ErrorType == ErrorType.Critical || error.ErrorType == ErrorType.Critical))
            keyboard.ValidateKeyboard(new CustomErrorInfo());
    }
    
    /// <summary>
    /// Очистить настройки
    /// </summary>
    public void ClearSetting()
    {
        // Goes through the Mode setter, which also clears the bindings, Sound and Description and
        // resets the colour to Red.
        Mode = null;
    }

    /// <summary>
    /// Событие изменения коллекции
    /// </summary>
    private void LogicalElements_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Runs for both collections and for every kind of change, including the Clear calls in the
        // Mode setter.
        UpdateBlocked();
        Keyboard?.Validate();
    }

    internal void UpdateBlocked()
    {
        // StatusElement reads IsBlocked, which depends on the bound elements, so it is announced
        // again here.
        OnPropertyChanged(nameof(StatusElement));
    }

    /// <inheritdoc/>
    protected override void OnIsLightChanged()
    {
        base.OnIsLightChanged();
        // StatusElement shows the lit state, so it is announced again after the base handling.
        OnPropertyChanged(nameof(StatusElement));
    }
    
    /// <summary>
    /// Получить связанный индикатор (для ELdt1, EKR)
    /// </summary>
    private Key GetLinKey()
    {
        // For ELDT1 the key with the same address is required, and First throws if there is none.
        // For EKR the indicator address is mapped to a key address; for example, indicator 16
        // finds key 3. Any unlisted address maps to 0, and FirstOrDefault returns null when no key
        // matches. Other or missing device types return null.
        return Keyboard.Device?.Type switch
        {
            EDeviceType.ELDT1 => Keyboard.Keys.First(item => item.Address == Address),
            EDeviceType.EKR => Keyboard.Keys.FirstOrDefault(item => item.Address == Address switch
            {
                05 => 1,
                06 => 2,
                16 => 3,
                17 => 4,
                27 => 5,
                28 => 6,
                38 => 7,
                39 => 8,
                _ => 0
            }),
            _ => null
        };
    }
}
