/*
 * Ray is a configuration entity for a super zone, zone or partition that holds its algorithm,
 * Reask reaction and time, blocking state and the exit devices it drives. Changes to Blocked or
 * Algorithm push work onto the attached LogicalElement: child rays, LEDs and keys get their
 * blocking refreshed and validation reruns. A change of Algorithm also resets Reask and ReaskTime
 * to that algorithm's defaults. The three exit lists are filtered views over one ExitsDevices
 * collection, split by signal type. Each list's setter rebuilds that collection, keeps the other
 * two categories and links every device back to this ray.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Avalonia.Media;
using Newtonsoft.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using DataBaseEntity = System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    /// <summary>
    /// заместитель
    /// </summary>
    public sealed class Ray : Zone, ISortPriority, ISvgImage, ICopySettings<Ray>, ILightChangeElement, IAddress
    {
        #region private fields

        private EAlgorithm algorithm;
        private EStateBlocked blocked;
        private ERayType eRayType;
        private EStateWhileReask reask = EStateWhileReask.Alarm;
        private int reaskTime = 0;
        #endregion

        #region public field

        public ERayType ERayType

        {
            get => eRayType;
            set => Set(ref eRayType, value);
        }

        [JsonProperty]
        [UndoRedo]
        [Category("Состояние")] // Категория для XtraGrid
        public EStateBlocked Blocked
        {
            get => blocked;
            set
            {
                // Set returns false when the value is unchanged, so assigning the current state
                // skips all propagation and revalidation below.
                if (!Set(ref blocked, value))
                    return;

                // Only zones and partitions cascade the new state to child elements that have
                // their own ray; a super zone still refreshes its own indicators, keys and element
                // below.
                if (ERayType == ERayType.Zone || ERayType == ERayType.Partition)
                {
                    // Заблокировать-Разблокировать все дочернии Блокируемые логические элменты, которые имеют заместителя
                    LogicalElement.Children.ForEach(item => { if (item.Ray is not null) item.Ray.Blocked = value; });
                }

                // Обновление состояний блокировки для всех световых индикаторов 
                LogicalElement?.LedsZones.ForEach(item => item.UpdateBlocked());
                // Обновление состояний блокировки для всех клавиш
                LogicalElement?.KeysZones.ForEach(item => item.UpdateBlocked());

                // Обновление состояния блокировки
                LogicalElement?.UpdateBlocked();

                // Обновление проверки при блокировке
                LogicalElement?.Validate();
            }
        }

        [JsonProperty]
        [UndoRedo]
        [Category("Функциональные настройки")] // Категория для XtraGrid
        public EAlgorithm Algorithm

        {
            get => algorithm;
            set
            {
                // Set must run first, because ChangeDefaultSettings switches on the stored
                // Algorithm and validation must see the new value.
                if (!Set(ref algorithm, value)) return;
                LogicalElement?.Validate();
                // Removes the logical element from the element list of each InhibitionFireMzpz
                // action attached to it, so those actions lose this element on every algorithm
                // change.
                LogicalElement?.ScriptElements.Where(item => item is ActionScriptElement { EActionScript: EActionScript.InhibitionFireMzpz }).ToList().ForEach(item => item.Elements.Remove(LogicalElement));
                // Возвращение к дефолтным настройкам
                ChangeDefaultSettings();
                // Смена доступных вариантов выбора Реакции при смене алгоритма
                OnPropertyChanged(nameof(Reasks)); // Смена реакции
            }
        }

        [JsonProperty]
        [UndoRedo]
        [Category("Функциональные настройки")] // Категория для XtraGrid
        public EStateWhileReask Reask
        {
            get => reask;
            set => Set(ref reask, value);
        }

        /// <summary>
        /// Choices offered for Reask: with TwiceDetector only Alarm and Attention, otherwise every
        /// EStateWhileReask value; it is rebuilt on each read, and the Algorithm setter raises its
        /// change.
        /// </summary>
        [DataBaseEntity]
        public List<EStateWhileReask> Reasks => Algorithm == EAlgorithm.TwiceDetector ? [EStateWhileReask.Alarm, EStateWhileReask.Attention] : Enum.GetValues<EStateWhileReask>().ToList();

        [UndoRedo]
        [JsonProperty]
        [Category("Функциональные настройки")] // Категория для XtraGrid
        public int ReaskTime
        {
            get => reaskTime;
            set => Set(ref reaskTime, value);
        }

        [DataBaseEntity] // Выходные сигналы
        [JsonProperty] // Выходные сигналы
        [Category("Выходные сигналы")] // Категория для XtraGrid
        public List<object> FireDevicesList
        {
            // Fire exits are ExitDevice entries whose signal is Fire1 or Fire2; a new list is
            // built on each read, so editing the returned list does not change ExitsDevices.
            get => ExitsDevices.Where(item => item is ExitDevice { Signal: EExitTypeSignal.Fire1 or EExitTypeSignal.Fire2 }).ToList<object>();
            // Rebuilds ExitsDevices: unlinks this ray from the current exits, buffers the
            // attention and fault exits before the collection changes, sets the fire exits, adds
            // the buffer back and relinks every device. For example, with attention exit B and
            // fault exit C present, assigning [A] sets A and then adds B and C back, each listing
            // this ray in ExitsRays.
            set
            {
                // Удаление выходов
                ExitsDevices?.ForEach(item => item.ExitsRays.Remove(this));
                // Временное сохранение Выходов Внимание/Неисправность
                var buffer = AttentionDevicesList.Union(DefectDevicesList).ToList();
                // Добавление Выходов Пожар
                SetCollection(ExitsDevices, value);
                // добавление Выходов Внимание/Неисправность
                AddCollection(ExitsDevices, buffer);
                // добавление заместителя на Выходы
                ExitsDevices?.ForEach(item => item.ExitsRays.Add(this));
            }
        }

        [DataBaseEntity] // Выходные сигналы
        [JsonProperty] // Выходные сигналы
        [Category("Выходные сигналы")] // Категория для XtraGrid
        public List<object> AttentionDevicesList
        {
            // Attention exits are ExitDevice entries whose signal is Fire1Attention.
            get => ExitsDevices.Where(item => item is ExitDevice { Signal: EExitTypeSignal.Fire1Attention }).ToList<object>();
            // Same rebuild as FireDevicesList, buffering the fire and fault exits instead; Union
            // keeps a device only once.
            set
            {
                // Удаление выходов
                ExitsDevices?.ForEach(item => item.ExitsRays.Remove(this));
                // Временное сохранение Выходов Пожар/Неисправность
                var buffer = FireDevicesList.Union(DefectDevicesList).ToList();
                // Добавление Выходов Внимание
                SetCollection(ExitsDevices, value);
                // добавление Выходов Пожар/Неисправность
                AddCollection(ExitsDevices, buffer);
                // добавление заместителя на Выходы
                ExitsDevices?.ForEach(item => item.ExitsRays.Add(this));
            }
        }

        [DataBaseEntity] // Выходные сигналы
        [JsonProperty] // Выходные сигналы
        [Category("Выходные сигналы")] // Категория для XtraGrid
        public List<object> DefectDevicesList
        {
            // Fault exits are ExitDevice entries whose signal is Fault.
            get => ExitsDevices.Where(item => item is ExitDevice { Signal: EExitTypeSignal.Fault }).ToList<object>();
            // Same rebuild as FireDevicesList, buffering the fire and attention exits.
            set
            {
                // Удаление выходов
                ExitsDevices?.ForEach(item => item.ExitsRays.Remove(this));
                // Временное сохранение Выходов Пожар/Внимание
                var buffer = FireDevicesList.Union(AttentionDevicesList).ToList();
                // Добавление Выходов Неисправность
                SetCollection(ExitsDevices, value);
                // добавление Выходов Пожар/Внимание
                AddCollection(ExitsDevices, buffer);
                // добавление заместителя на Выходы
                ExitsDevices?.ForEach(item => item.ExitsRays.Add(this));
            }
        }

        #endregion

        #region public Method

        /// <summary>
        /// Declared with new, so code that reaches this object through a Zone reference uses the
        /// base member, not this collection.
        /// </summary>
        public new ObservableCollection<Device> ExitsDevices { get; set; } = [];

        public ObservableCollection<Section> FireSections { get; set; } = [];

        /// <summary>
        /// Скопировать настройки Алгоритма и Состояния при блокировке
        /// </summary> 
        /// <param name="element">Объект</param>
        public void CopySetting(Ray element)
        {
            // Copies settings through a JSON round trip: values written from element are assigned
            // here through the setters. The Blocked and Algorithm side effects, namely
            // propagation, revalidation and the default reset, therefore run during the copy as
            // well.
            var json = JsonConvert.SerializeObject(element);
            JsonConvert.PopulateObject(json, this);
        }


        /// <summary>
        /// Both light methods only switch IsLight on the logical element.
        /// </summary>
        public void AddLightEntity() => LogicalElement.IsLight = true;

        public void RemoveLightEntity() => LogicalElement.IsLight = false;

        #endregion

        #region NotMappedProperties

        [DataBaseEntity]
        public int Priority => 9;

        [DataBaseEntity]
        public IImage Svg => ERayType switch
        {
            ERayType.SuperZone => Element.Zone,
            ERayType.Zone or ERayType.Partition => Element.Partition,
            _ => throw new ArgumentOutOfRangeException()
        };

        /// <summary>
        /// Получить кол-во детекторов заместителя
        /// </summary>
        [DataBaseEntity]
        public int? CountDetector => LogicalElement?.Children.Sum(item => item.Device is EntryDevice { TypeSignal: EEntryTypeSignal.Sensor or EEntryTypeSignal.DetAndControlModu } ? 0 : item.Device?.DeviceType.Mode is EDeviceMode.PartialSensor ? 1 : item.Device?.CountNoAddressDevice ?? 0) ?? 0;

        /// <summary>
        /// Метод возвращает количество блокируемых логических элементов в заместителе
        /// </summary>
        /// <returns>Количество блокируемых элементов в заместителе</returns>
        public int GetDevicesInZone()
        {
            // A super zone counts as one blockable element whatever its children; the other types
            // count direct children, and 0 if there is no logical element.
            return ERayType switch
            {
                ERayType.SuperZone => 1,
                _ => LogicalElement?.Children.Count ?? 0
            };
        }

        /// <summary>
        /// Обновить PropertyChanged для Выходных сигналов
        /// </summary>
        public void UpdateExitCollections() => OnPropertiesChanged(nameof(DefectDevicesList), nameof(FireDevicesList), nameof(AttentionDevicesList));

        /// <summary>
        /// Изменение дефолтных настроек заместителя 
        /// </summary>
        private void ChangeDefaultSettings()
        {
            switch (Algorithm)
            {
                case EAlgorithm.NoInspection:
                    Reask = EStateWhileReask.Alarm;
                    ReaskTime = 0;
                    break;

                case EAlgorithm.TwiceDetector:
                    Reask = EStateWhileReask.Attention;
                    ReaskTime = 60;
                    break;

                case EAlgorithm.WithoutTwiceDetector:
                    Reask = EStateWhileReask.Attention;
                    ReaskTime = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
