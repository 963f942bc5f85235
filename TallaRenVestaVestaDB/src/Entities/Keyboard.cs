/*
 * Stores one keyboard-type panel with its keys, LEDs, shared LEDs, sections and access keys, and
 * ties them to the owning Device. Display settings set on the keyboard are pushed down to its
 * child elements. Validation runs on the children first. Its results are then combined into two
 * keyboard-level errors: one for any critical child error, and one for counts of unique zones,
 * devices and access keys that go over the limits. The move methods find the next child element
 * for keyboard navigation through position matrices chosen by Device.Type, wrapping around the
 * edges. Deep copy, CRC and XML config comparison support synchronisation with stored data.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Avalonia.Media;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    /// <summary>
    /// Класс для хранения клавиатурь
    /// </summary>
    public class Keyboard : KeyboardElement, IPrototype<Keyboard>, ISvgImage, ILightEntity, ILightChangeElement, INoCompareMessage<Keyboard>
    {
        /// <summary>
        /// All five collections start empty. The access-key handler is attached to this collection
        /// instance only, so a collection later assigned to AccessKeys does not trigger counter
        /// revalidation.
        /// </summary>
        public Keyboard()
        {
            this.Keys = [];
            this.Leds = [];
            this.PublicLeds = [];
            this.Sections = [];
            this.AccessKeys = [];
            this.AccessKeys.CollectionChanged += this.AccessKeysOnCollectionChanged;
        }

        /// <summary>
        /// Formats the GUID with the default "D" pattern, for example 32 hex digits split by
        /// hyphens.
        /// </summary>
        [NotMapped]
        public override string ElementId => $"{this.ElementGuid}";

        /// <summary>
        /// Reads the name from the owning Device, so Device must be set. A copy from CreateDeepCopy
        /// has Device null until it is attached.
        /// </summary>
        [NotMapped]
        public override string Name => this.Device.Name;

        /// <summary>
        /// Device scripts are revalidated only when Set returns true. A null Device skips that
        /// step, as it does for CheckConnectRs2 below.
        /// </summary>
        [JsonProperty]
        [UndoRedo]
        [ComparePropertyAttribute]
        [Display(Name = nameof(ResManager.CheckConnectRs1), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public bool CheckConnectRs1
        {
            get => this.checkConnectRs1;
            set
            {
                if (this.Set(ref this.checkConnectRs1, value))
                {
                    this.Device?.ValidateLogicalElementsScripts();
                }
            }
        }

        [JsonProperty]
        [UndoRedo]
        [ComparePropertyAttribute]
        [Display(Name = nameof(ResManager.CheckConnectRs2), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public bool CheckConnectRs2
        {
            get => this.checkConnectRs2;
            set
            {
                if (this.Set(ref this.checkConnectRs2, value))
                {
                    this.Device?.ValidateLogicalElementsScripts();
                }
            }
        }

        private bool checkConnectRs1;
        private bool checkConnectRs2;

        [NotMapped]
        public int ZonesDevicesLimit { get; }

        [NotMapped]
        public int AccessKeysLimit { get; }

        /// <summary>
        /// The stored XML configuration that CompareConfig compares against NewConfig. Null or
        /// empty means there is nothing to compare.
        /// </summary>
        [MaxLength(int.MaxValue)]
        public string OldConfig
        {
            get => this.oldConfig;
            set => this.Set(ref this.oldConfig, value);
        }
        private string oldConfig;

        [Category("Функциональные настройки")]
        [JsonProperty]
        [UndoRedo]
        public double FontSize
        {
            get => this.fontSize;
            set
            {
                // An unchanged value returns here, so child elements are not rewritten again.
                if (!this.Set(ref this.fontSize, value))
                {
                    return;
                }

                this.Leds.ForEach(item => item.FontSize = this.FontSize);
                // Only keys of type Led carry a font size; other key types keep theirs.
                this.Keys.Where(item => item.Type == EKeyType.Led).ForEach(item => item.FontSize = this.FontSize);
                this.Sections.ForEach(item => item.FontSize = this.FontSize);
            }
        }
        private double fontSize;

        [Category("Функциональные настройки")]
        [JsonProperty]
        [UndoRedo]
        public EOrientation Orientation
        {
            get => this.orientation;
            set
            {
                // Unlike FontSize, orientation goes to LEDs and Led-type keys only, not to
                // sections.
                if (!this.Set(ref this.orientation, value))
                {
                    return;
                }

                this.Leds.ForEach(item => item.Orientation = this.Orientation);
                this.Keys.Where(item => item.Type == EKeyType.Led).ForEach(item => item.Orientation = this.Orientation);
            }
        }
        private EOrientation orientation;

        [Category("Функциональные настройки")]
        [Display(Name = nameof(ResManager.DataVersion), ResourceType = typeof(ResManager))]
        [ComparePropertyAttribute]
        [UndoRedo]
        public DateTime DataVersion { get => this.dataVersion; set => this.Set(ref this.dataVersion, value); }

        private DateTime dataVersion;

        /// <summary>
        /// Используется только для синхронизации данных
        /// </summary>
        [NotMapped]
        public string NewConfig { get; set; }

        /// <summary>
        /// Name and all four position matrices read this reference, so they need it to be non-null.
        /// </summary>
        public Device Device
        {
            get => this.device;

            set => this.Set(ref this.device, value);
        }
        private Device device;

        public int DeviceId
        {
            get => this.deviceId;
            set => this.Set(ref this.deviceId, value);
        }
        private int deviceId;

        public uint Format
        {
            get => this.format;
            set => this.Set(ref this.format, value);
        }
        private uint format;

        public uint Version
        {
            get => this.version;
            set => this.Set(ref this.version, value);
        }
        private uint version;

        public ObservableCollection<Key> Keys { get; set; }

        public ObservableCollection<Led> Leds { get; set; }

        public ObservableCollection<PublicLed> PublicLeds { get; set; }

        public ObservableCollection<Section> Sections { get; set; }
        /// <summary>
        /// Counted together with every key's own access keys in CalcUniqueKeys. Any change to this
        /// collection recomputes the counters through AccessKeysOnCollectionChanged.
        /// </summary>
        public ObservableCollection<AccessKey> AccessKeys { get; set; }

        /// <summary>
        /// Создает глубокую копию объекта
        /// </summary>
        /// <returns></returns>
        public Keyboard CreateDeepCopy()
        {
            // The new instance already has its empty collections and access-key handler from the
            // constructor.
            var copy = new Keyboard();

            // The JSON round trip copies serializable scalar settings such as the Rs flags,
            // FontSize and Orientation. Identity and owner links are then reset so the copy is a
            // new, unattached entity.
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(this), copy);
            copy.Id = 0;
            copy.ElementGuid = Guid.Empty;
            copy.Device = null;
            copy.DeviceId = 0;

            // Each child is copied by its own CreateDeepCopy and then pointed back at the copy, so
            // no child element is shared with the original keyboard.
            this.Sections.ForEach(item =>
            {
                var newItem = item.CreateDeepCopy();
                newItem.Keyboard = copy;

                copy.Sections.Add(newItem);
            });

            this.Keys.ForEach(item =>
            {
                var newItem = item.CreateDeepCopy();
                newItem.Keyboard = copy;

                copy.Keys.Add(newItem);
            });

            this.Leds.ForEach(item =>
            {
                var newItem = item.CreateDeepCopy();
                newItem.Keyboard = copy;

                copy.Leds.Add(newItem);
            });

            this.PublicLeds.ForEach(item =>
            {
                var newItem = item.CreateDeepCopy();
                newItem.Keyboard = copy;
                copy.PublicLeds.Add(newItem);
            });

            // Access keys are added as the same objects, so both keyboards reference one set. Each
            // Add also fires the copy's counter revalidation.
            this.AccessKeys.ForEach(copy.AccessKeys.Add);

            return copy;
        }

        [NotMapped]
        public IImage Svg => Icons.Element.Keyboard;

        /// <summary>
        /// Highlights the keyboard and its current access keys. The subscription lets
        /// LightElementHelper handle keys added later. Calling this twice subscribes the handler
        /// twice, and each UnsubscribeLightElement call removes only one of those subscriptions.
        /// </summary>
        public void LightRelatedElement()
        {
            this.IsLight = true;

            this.AccessKeys.ForEach(item => item.IsLight = true);
            this.AccessKeys.CollectionChanged += LightElementHelper.OnCollectionChanged;
        }

        public void UnsubscribeLightElement()
        {
            this.AccessKeys.CollectionChanged -= LightElementHelper.OnCollectionChanged;
        }

        /// <summary>
        /// Toggles only the keyboard's own flag. Access keys are left as they are, unlike in
        /// LightRelatedElement.
        /// </summary>
        public void AddLightEntity()
        {
            this.IsLight = true;
        }

        public void RemoveLightEntity()
        {
            this.IsLight = false;
        }

        /// <summary>
        /// The checksum is taken over the settings list that CompareProperty builds from this
        /// keyboard, with the list's element count passed as the length.
        /// </summary>
        public override int GetCRC()
        {
            var result = CompareProperty<Keyboard>.GetCompareSettings(this);
            return CRC.CRC8(result.ToArray(), result.Count);
        }

        public string GetNoCompareMessage(Keyboard element)
        {
            return CompareProperty<Keyboard>.GetCompare(this, element);
        }

        /// <summary>
        /// Returns false when there is no stored config. Otherwise both XML strings are parsed and
        /// compared by structure, so formatting-only whitespace between elements does not count as
        /// a difference. A null NewConfig makes XDocument.Parse throw.
        /// </summary>
        public bool CompareConfig()
        {
            if (string.IsNullOrEmpty(this.OldConfig))
            {
                return false;
            }

            var newXml = XDocument.Parse(this.NewConfig);
            var oldXml = XDocument.Parse(this.OldConfig);

            return XNode.DeepEquals(newXml.Document, oldXml.Document);
        }

        /// <summary>
        /// Removes every binding to zones, devices and logical elements but keeps the child
        /// elements and the keyboard-level AccessKeys. After this, the zone and device counts from
        /// the next validation drop to zero.
        /// </summary>
        public void Clear()
        {
            this.Leds.ForEach(it =>
            {
                it.DeviceLogicalElements.Clear();
                it.ZoneLogicalElements.Clear();
            });
            this.Keys.ForEach(it =>
            {
                it.ZoneLogicalElements.Clear();
                it.DeviceLogicalElements.Clear();
            });
            this.PublicLeds.ForEach(it =>
            {
                it.Devices.Clear();
            });
            this.Sections.ForEach(it =>
            {
                it.DoneOkDevices.Clear();
                it.DoorDevices.Clear();
                it.FireZones.Clear();
                it.LeakageDevices.Clear();
                it.Zone = null;
            });
        }

        #region Валидация

        /// <summary>
        /// Children are validated first because ValidateKeyboard reads their Errors dictionaries.
        /// Running it before them would aggregate stale child errors.
        /// </summary>
        public void Validate()
        {
            this.Keys.ForEach(item => item.Validate());
            this.Leds.ForEach(item => item.Validate());
            this.PublicLeds.ForEach(item => item.Validate());
            this.Sections.ForEach(item => item.Validate());

            this.GetPropertyError(nameof(this.Name), new CustomErrorInfo());
            this.GetPropertyError("Address", new CustomErrorInfo());
        }

        /// <summary>
        /// Only "Address" and Name are handled; any other property name leaves info untouched.
        /// </summary>
        public void GetPropertyError(string propertyName, CustomErrorInfo info)
        {
            switch (propertyName)
            {
                case "Address":
                    this.ValidateKeyboard(info);
                    break;
                case nameof(this.Name):
                    this.ValidateKeyboardZonesAndCounters(info);
                    break;
            }
        }

        /// <summary>
        /// Children record their critical errors under the "Name" key. The else-if chain checks
        /// keys, then shared LEDs, then LEDs, then sections, and stops at the first collection with
        /// a hit, so at most one User1 error is set. Either way, info is stored under "Address" by
        /// the final UpdateErrorInfo call.
        /// </summary>
        internal void ValidateKeyboard(CustomErrorInfo info)
        {
            if (this.Keys.Any(item => item.Errors.ContainsKey(nameof(this.Name)) &&
                                      item.Errors[nameof(this.Name)].ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical))
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1, ResManager.ErrorKeyboard);
            }
            else if (this.PublicLeds.Any(item => item.Errors.ContainsKey(nameof(this.Name)) &&
                                                 item.Errors[nameof(this.Name)].ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical))
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1, ResManager.ErrorKeyboard);
            }
            else if (this.Leds.Any(item => item.Errors.ContainsKey(nameof(this.Name)) &&
                                           item.Errors[nameof(this.Name)].ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical))
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1, ResManager.ErrorKeyboard);
            }
            else if (this.Sections.Any(item => item.Errors.ContainsKey(nameof(this.Name)) &&
                                               item.Errors[nameof(this.Name)].ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical))
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.User1, ResManager.ErrorKeyboard);
            }

            this.UpdateErrorInfo("Address", info);
        }

        internal void ValidateKeyboardZonesAndCounters(CustomErrorInfo info)
        {
            // These cached counts change only here, so they are current only after this method has
            // run.
            this.ZonesInPanel = this.CalcUniqueZones();
            this.DevicesInPanel = this.CalcUniqueDevices();
            this.KeysInPanel = this.CalcUniqueKeys();

            this.OnPropertiesChanged(nameof(this.ZonesInPanel), nameof(this.DevicesInPanel), nameof(this.KeysInPanel));

            var messages = new List<string>();
            // Zones and devices are both checked against ZonesDevicesLimit, while access keys use
            // AccessKeysLimit. For example, with 5 zones against a limit of 4 and 3 devices, only
            // the zone message is added.
            if (this.ZonesInPanel > this.ZonesDevicesLimit)
            {
                messages.Add(string.Format(ResManager.KeyboardTooManyZonesError, this.ZonesInPanel));
            }

            if (this.DevicesInPanel > this.ZonesDevicesLimit)
            {
                messages.Add(string.Format(ResManager.KeyboardTooManyDevicesError, this.DevicesInPanel));
            }

            if (this.KeysInPanel > this.AccessKeysLimit)
            {
                messages.Add(string.Format(ResManager.KeyboardTooManyKeysError, this.KeysInPanel));
            }

            if (messages.Any())
            {
                // All exceeded limits become one critical error, with one line for each message.
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical, string.Join(Environment.NewLine, messages));
            }

            this.UpdateErrorInfo(nameof(this.Name), info);
        }

        internal void ValidateSections()
        {
            this.Sections.ForEach(item => item.Validate());
        }
        #endregion

        [NotMapped]
        public int ZonesInPanel { get; private set; }

        [NotMapped]
        public int DevicesInPanel { get; private set; }

        [NotMapped]
        public int KeysInPanel { get; private set; }

        /// <summary>
        /// Each zone logical element is counted once, however many LEDs, keys or sections refer to
        /// it. For example, a zone bound to two LEDs and also set as a section's Zone adds 1.
        /// Equality is whatever LogicalElement defines for HashSet.
        /// </summary>
        private int CalcUniqueZones()
        {
            var hashSet = new HashSet<LogicalElement>();

            // Индикаторы
            this.Leds.SelectMany(led => led.ZoneLogicalElements)
                     .ForEach(item => hashSet.Add(item));

            // Кнопки
            this.Keys.SelectMany(key => key.ZoneLogicalElements)
                     .ForEach(item => hashSet.Add(item));

            foreach (var section in this.Sections)
            {
                // Зоны
                if (section.Zone != null)
                {
                    hashSet.Add(section.Zone.LogicalElement);
                }

                // Пожарные зоны
                foreach (var fireZone in section.FireZones)
                {
                    hashSet.Add(fireZone.LogicalElement);
                }
            }

            return hashSet.Count;
        }

        /// <summary>
        /// Device logical elements from LEDs and keys, devices from shared LEDs, and each section's
        /// leakage, door and done-OK devices all feed one set, so a device bound in several places
        /// counts once.
        /// </summary>
        private int CalcUniqueDevices()
        {
            var hashSet = new HashSet<LogicalElement>();

            // Индикаторы
            this.Leds.SelectMany(led => led.DeviceLogicalElements)
                     .ForEach(item => hashSet.Add(item));

            // Кнопки
            this.Keys.SelectMany(key => key.DeviceLogicalElements)
                     .ForEach(item => hashSet.Add(item));

            // Общие индикаторы
            this.PublicLeds.SelectMany(publicLed => publicLed.Devices)
                           .ForEach(item =>
                           {
                               // Для разукрашенных плат считаем количество привязанных к ним модулей, а не самих плат
                               if ((item.Device.Type == EDeviceType.WirelessDetectors) || (item.Device.Type == EDeviceType.RadioKeyboardSensors))
                               {
                                   // A wireless detector or radio keyboard sensor board is
                                   // replaced by its WirelessRadioSign or WirelessRadioSign2
                                   // children. For example, a board with three such children adds
                                   // 3, not 1. Each child must have at least one logical element,
                                   // or First throws.
                                   item.Device.Children.Where(item => item.Type == EDeviceType.WirelessRadioSign ||
                                                                       item.Type == EDeviceType.WirelessRadioSign2)
                                                       .Select(child => child.LogicalElements.First())
                                                       .ForEach(logicalElement => hashSet.Add(logicalElement));
                               }
                               else
                               {
                                   hashSet.Add(item);
                               }
                           });

            foreach (var section in this.Sections)
            {
                // Детекторы Протечки
                section.LeakageDevices.ForEach(item => hashSet.Add(item.LogicalElements.First()));

                // Детекторы Двери
                section.DoorDevices.ForEach(item => hashSet.Add(item.LogicalElements.First()));

                // Детекторы Готов ОК
                section.DoneOkDevices.ForEach(item => hashSet.Add(item.LogicalElements.First()));
            }

            return hashSet.Count;
        }

        /// <summary>
        /// Union removes duplicates already, so the result is the number of distinct access keys.
        /// For example, a key holding k1 and k2 plus keyboard-level k2 and k3 gives 3.
        /// </summary>
        private int CalcUniqueKeys()
        {
            var hashSet = new HashSet<AccessKey>();

            this.Keys.SelectMany(key => key.AccessKeys)
                     .Union(this.AccessKeys)
                     .ForEach(item => hashSet.Add(item));

            return hashSet.Count;
        }

        #region Служебные методы для перемещения

        /// <summary>
        /// Each move works the same way: find the element's cell by its Address, step one cell with
        /// wraparound, and return the element whose Address equals the value in the new cell. The
        /// Address must appear in the matrix, and an element with the target address must exist, or
        /// First throws.
        /// </summary>
        public Led LeftMove(Led led)
        {
            var (rows, cols) = CoordinatesOf(this.LedMatrix, led.Address);
            (rows, cols) = CalcLeft(rows, cols, this.LedMatrix.GetLength(0), this.LedMatrix.GetLength(1));
            return this.Leds.First(item => item.Address == this.LedMatrix[rows, cols]);
        }

        public Led RightMove(Led led)
        {
            var (row, cols) = CoordinatesOf(this.LedMatrix, led.Address);
            (row, cols) = CalcRight(row, cols, this.LedMatrix.GetLength(0), this.LedMatrix.GetLength(1));
            return this.Leds.First(item => item.Address == this.LedMatrix[row, cols]);
        }

        public Led UpMove(Led led)
        {
            var (row, cols) = CoordinatesOf(this.LedMatrix, led.Address);
            (row, cols) = CalcUp(row, cols, this.LedMatrix.GetLength(0), this.LedMatrix.GetLength(1));
            return this.Leds.First(item => item.Address == this.LedMatrix[row, cols]);
        }

        public Led DownMove(Led led)
        {
            var (row, cols) = CoordinatesOf(this.LedMatrix, led.Address);
            (row, cols) = CalcDown(row, cols, this.LedMatrix.GetLength(0), this.LedMatrix.GetLength(1));
            return this.Leds.First(item => item.Address == this.LedMatrix[row, cols]);
        }

        public Key LeftMove(Key key)
        {
            var (row, col) = CoordinatesOf(this.KeyMatrix, key.Address);
            (row, col) = CalcLeft(row, col, this.KeyMatrix.GetLength(0), this.KeyMatrix.GetLength(1));
            // Only Led-type keys can be returned, so the target cell's address must belong to one
            // of them.
            return this.Keys.First(item => item.Type == EKeyType.Led && item.Address == this.KeyMatrix[row, col]);
        }

        public Key RightMove(Key key)
        {
            var (row, col) = CoordinatesOf(this.KeyMatrix, key.Address);
            (row, col) = CalcRight(row, col, this.KeyMatrix.GetLength(0), this.KeyMatrix.GetLength(1));
            return this.Keys.First(item => item.Type == EKeyType.Led && item.Address == this.KeyMatrix[row, col]);
        }

        public Key UpMove(Key key)
        {
            var (row, col) = CoordinatesOf(this.KeyMatrix, key.Address);
            (row, col) = CalcUp(row, col, this.KeyMatrix.GetLength(0), this.KeyMatrix.GetLength(1));
            return this.Keys.First(item => item.Type == EKeyType.Led && item.Address == this.KeyMatrix[row, col]);
        }

        public Key DownMove(Key key)
        {
            var (row, col) = CoordinatesOf(this.KeyMatrix, key.Address);
            (row, col) = CalcDown(row, col, this.KeyMatrix.GetLength(0), this.KeyMatrix.GetLength(1));
            return this.Keys.First(item => item.Type == EKeyType.Led && item.Address == this.KeyMatrix[row, col]);
        }

        /// <summary>
        /// Sections move through SectionMatrix. Only FireKeyboards and Keyboard devices have a
        /// non-empty one.
        /// </summary>
        public Section LeftMove(Section section)
        {
            var (row, col) = CoordinatesOf(this.SectionMatrix, section.Address);
            (row, col) = CalcLeft(row, col, this.SectionMatrix.GetLength(0), this.SectionMatrix.GetLength(1));
            return this.Sections.First(item => item.Address == this.SectionMatrix[row, col]);
        }

        public Section RightMove(Section section)
        {
            var (row, col) = CoordinatesOf(this.SectionMatrix, section.Address);
            (row, col) = CalcRight(row, col, this.SectionMatrix.GetLength(0), this.SectionMatrix.GetLength(1));
            return this.Sections.First(item => item.Address == this.SectionMatrix[row, col]);
        }

        public Section UpMove(Section section)
        {
            var (row, col) = CoordinatesOf(this.SectionMatrix, section.Address);
            (row, col) = CalcUp(row, col, this.SectionMatrix.GetLength(0), this.SectionMatrix.GetLength(1));
            return this.Sections.First(item => item.Address == this.SectionMatrix[row, col]);
        }

        public Section DownMove(Section section)
        {
            var (row, col) = CoordinatesOf(this.SectionMatrix, section.Address);
            (row, col) = CalcDown(row, col, this.SectionMatrix.GetLength(0), this.SectionMatrix.GetLength(1));
            return this.Sections.First(item => item.Address == this.SectionMatrix[row, col]);
        }

        /// <summary>
        /// Shared LEDs are located by Type, not Address. Null cells are gaps, so the loop keeps
        /// stepping until it reaches a filled cell. Wraparound visits every cell in turn, and the
        /// start cell is filled, so the loop always ends; at worst it returns the same LED.
        /// </summary>
        public PublicLed LeftMove(PublicLed publicLed)
        {
            var (row, col) = CoordinatesOf(this.PublicLedMatrix, publicLed.Type);

            do
            {
                (row, col) = CalcLeft(row, col, this.PublicLedMatrix.GetLength(0), this.PublicLedMatrix.GetLength(1));
            }
            while (this.PublicLedMatrix[row, col] == null);

            return this.PublicLeds.First(item => item.Type == this.PublicLedMatrix[row, col]);
        }

        public PublicLed RightMove(PublicLed publicLed)
        {
            var (row, col) = CoordinatesOf(this.PublicLedMatrix, publicLed.Type);

            do
            {
                (row, col) = CalcRight(row, col, this.PublicLedMatrix.GetLength(0), this.PublicLedMatrix.GetLength(1));
            }
            while (this.PublicLedMatrix[row, col] == null);

            return this.PublicLeds.First(item => item.Type == this.PublicLedMatrix[row, col]);
        }

        public PublicLed UpMove(PublicLed publicLed)
        {
            var (row, col) = CoordinatesOf(this.PublicLedMatrix, publicLed.Type);

            do
            {
                (row, col) = CalcUp(row, col, this.PublicLedMatrix.GetLength(0), this.PublicLedMatrix.GetLength(1));
            }
            while (this.PublicLedMatrix[row, col] == null);

            return this.PublicLeds.First(item => item.Type == this.PublicLedMatrix[row, col]);
        }

        public PublicLed DownMove(PublicLed publicLed)
        {
            var (row, col) = CoordinatesOf(this.PublicLedMatrix, publicLed.Type);

            do
            {
                (row, col) = CalcDown(row, col, this.PublicLedMatrix.GetLength(0), this.PublicLedMatrix.GetLength(1));
            }
            while (this.PublicLedMatrix[row, col] == null);

            return this.PublicLeds.First(item => item.Type == this.PublicLedMatrix[row, col]);
        }

        /// <summary>
        /// Cuts s into pieces of length characters, and the last piece may be shorter. For example,
        /// "abcdefg" with length 3 gives "abc", "def", "g", while "abcdef" gives its last "def"
        /// through the tail branch. An empty string yields nothing. length must be positive.
        /// </summary>
        protected static IEnumerable<string> Split(string s, int length)
        {
            int i;
            for (i = 0; i + length < s.Length; i += length)
            {
                yield return s.Substring(i, length);
            }

            if (i != s.Length)
            {
                yield return s.Substring(i, s.Length - i);
            }
        }

        /// <summary>
        /// x is the row and y is the column, with w rows and h columns. Moving left from column 0
        /// wraps to the last column of the previous row, and from (0,0) it wraps to (w-1,h-1). For
        /// example, with w=2 and h=3, (1,0) becomes (0,2).
        /// </summary>
        private static Tuple<int, int> CalcLeft(int x, int y, int w, int h) => new Tuple<int, int>(y == 0 ? x == 0 ? w - 1 : x - 1 : x, y == 0 ? h - 1 : y - 1);

        /// <summary>
        /// The mirror of CalcLeft: the last column wraps to column 0 of the next row, and (w-1,h-1)
        /// wraps to (0,0). For example, with w=2 and h=3, (0,2) becomes (1,0).
        /// </summary>
        private static Tuple<int, int> CalcRight(int x, int y, int w, int h) => new Tuple<int, int>(y == h - 1 ? x == w - 1 ? 0 : x + 1 : x, y == h - 1 ? 0 : y + 1);

        /// <summary>
        /// Moving up from row 0 wraps to the last row of the previous column, and (0,0) wraps to
        /// (w-1,h-1). For example, with w=2 and h=3, (0,1) becomes (1,0).
        /// </summary>
        private static Tuple<int, int> CalcUp(int x, int y, int w, int h) => new Tuple<int, int>(x == 0 ? w - 1 : x - 1, x == 0 ? y == 0 ? h - 1 : y - 1 : y);

        /// <summary>
        /// Moving down from the last row wraps to row 0 of the next column, and (w-1,h-1) wraps to
        /// (0,0). For example, with w=2 and h=3, (1,0) becomes (0,1).
        /// </summary>
        private static Tuple<int, int> CalcDown(int x, int y, int w, int h) => new Tuple<int, int>(x == w - 1 ? 0 : x + 1, x == w - 1 ? y == h - 1 ? 0 : y + 1 : y);

        /// <summary>
        /// The layout comes from the device type. Types not listed get an empty matrix, so
        /// CoordinatesOf finds nothing for them.
        /// </summary>
        private int[,] LedMatrix => this.Device.Type switch
        {
            EDeviceType.MC64X2 => D64.LedsPosition,
            EDeviceType.CC32AndKeys => DC3232.LedsPosition,
            EDeviceType.Keyboard => DCWF.LedsPosition,
            _ => new int[0, 0],
        };

        private int[,] KeyMatrix => this.Device.Type switch
        {
            EDeviceType.CC32AndKeys => DC3232.KeysPosition,
            EDeviceType.Keyboard => DCWF.KeysPosition,
            _ => new int[0, 0],
        };

        private int[,] SectionMatrix => this.Device.Type switch
        {
            EDeviceType.FireKeyboards => DCF.SectionsPosition,
            EDeviceType.Keyboard => DCWF.OneSectionsPosition,
            _ => new int[0, 0],
        };

        /// <summary>
        /// Cells hold nullable LED types, and null marks a position with no shared LED, which the
        /// PublicLed move loops skip.
        /// </summary>
        private ELedType?[,] PublicLedMatrix => this.Device.Type switch
        {
            EDeviceType.MC64X2 => D64.PublicLedsPosition,
            EDeviceType.CC32AndKeys => DC3232.PublicLedsPosition,
            EDeviceType.Keyboard => DCWF.PublicLedsPosition,
            EDeviceType.FireKeyboards => DCF.PublicLedsPosition,
            _ => new ELedType?[0, 0],
        };

        /// <summary>
        /// Scans row by row and returns the first matching cell. It returns (-1,-1) when the value
        /// is absent. Equals on a nullable null cell just returns false for a value, so gaps do not
        /// throw here.
        /// </summary>
        private static Tuple<int, int> CoordinatesOf<T>(T[,] matrix, T value)
        {
            var w = matrix.GetLength(0);
            var h = matrix.GetLength(1);

            for (var x = 0; x < w; ++x)
            {
                for (var y = 0; y < h; ++y)
                {
                    if (matrix[x, y].Equals(value))
                    {
                        return Tuple.Create(x, y);
                    }
                }
            }

            return Tuple.Create(-1, -1);
        }

        #endregion
        /// <summary>
        /// Name is computed from Device, so a change there must be announced on this object
        /// explicitly.
        /// </summary>
        internal void UpdateName()
        {
            this.OnPropertyChanged(nameof(Name));
        }

        [NotMapped]
        public List<ModeElementNode> LedModeTypes { get; } = KeyboardHelper.LedModeTypes;

        [NotMapped]
        public List<ModeElementNode> KeyModeTypes { get; } = AccessKeyHelper.AccessKeyModeTypes;

        /// <summary>
        /// Any add, remove or replace in AccessKeys recomputes all three counters and refreshes the
        /// Name error with a fresh CustomErrorInfo.
        /// </summary>
        private void AccessKeysOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.ValidateKeyboardZonesAndCounters(new CustomErrorInfo());
        }
    }
}
