using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Models;
using Avalonia.Media;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Base;

/// <summary>
/// Запись в базе данных
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public abstract class Entity : UndoRedoManager, INotifyDataErrorInfo, IEntity
{
    /// <summary>
    /// Статичесая коллекция элеметов со статусом подсветки
    /// </summary>
    private static readonly ObservableCollection<Entity> LightEntities = [];

    /// <summary>
    /// Ошибки
    /// </summary>
    [NotMapped]
    public readonly Dictionary<string, CustomErrorInfo> Errors = [];

    /// <summary>
    /// Режим разработчика
    /// </summary>
    public static bool IsDevMode;

    #region Fields

    private int id;
    private Guid elementGuid;
    private bool isLight;

    #endregion

    #region Свойства

    /// <summary>
    ///Первичный ключ таблица
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get => id; set => Set(ref id, value); }

    /// <summary>
    /// Глобальный уникальный идентификатор
    /// </summary>
    public Guid ElementGuid { get => elementGuid; set => Set(ref elementGuid, value); }

    /// <summary>
    /// Статус подсветки
    /// </summary>
    [NotMapped]
    public bool IsLight
    {
        get => isLight;
        set
        {
            // The list changes only on a real change, so the same entity is never added twice or
            // removed when it is absent.
            if (Set(ref isLight, value))
            {
                // The cell colour is notified before the shared list is updated.
                OnIsLightChanged();

                if (IsLight)
                {
                    LightEntities.Add(this);
                }
                else
                {
                    LightEntities.Remove(this);
                }
            }
        }
    }

    /// <summary>
    /// Цвет подсветки
    /// </summary>
    [NotMapped]
    public IImmutableSolidColorBrush LightCell
    {
        get
        {
            if (!IsLight)
            {
                return Brushes.Transparent;
            }

            return Brushes.Yellow;
        }
    }

    #endregion

    /// <inheritdoc/>
    public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected Entity()
    {
    }

    /// <summary>
    /// Получить подсвеченные элементы
    /// </summary>
    public static IEnumerable<Entity> GetLightElements() => LightEntities;

    /// <summary>
    /// Вычисление контрольной суммы
    /// </summary>
    /// <returns>Сумма исходя из параметров</returns>
    public virtual int GetCRC() => 0;

    #region Методы

    #region Вспомогательные методы

    /// <summary>
    /// Добавления/замена элементов в коллекцию
    /// </summary>
    /// <param name="collection">Коллекция</param>
    /// <param name="value">Данные</param>
    protected static void SetCollection<T>(ObservableCollection<T> collection, List<object> value)
    {
        // Clears first even when value is null, so passing null empties the collection. Items not
        // of type T are skipped without error.
        collection.Clear();
        value?.ForEach(item =>
        {
            if (item is T derivedItem)
            {
                collection.Add(derivedItem);
            }
        });
    }

    /// <summary>
    /// Добавление элементов в коллекцию
    /// </summary>
    /// <param name="collection">Коллекция</param>
    /// <param name="value">Данные</param>
    protected static void AddCollection<T>(ObservableCollection<T> collection, List<object> value)
    {
        // Unlike SetCollection, this keeps existing items, and a null list adds nothing.
        value?.ForEach(item =>
        {
            if (item is T derivedItem)
            {
                collection.Add(derivedItem);
            }
        });
    }

    /// <summary>
    /// Несовпадение настроек
    /// </summary>
    /// <param name="setting">Настройка</param>
    /// <param name="value">Значение</param>
    /// <param name="compareValue">Значение для сравнения</param>
    /// <returns>Описание несовпадения настройки</returns>
    protected static string GetNoCompareMessage(string setting, bool value, bool compareValue)
    {
        var itemValue = value ? ResManager.StateOn : ResManager.StateOff;
        var itemCompareValue = compareValue ? ResManager.StateOn : ResManager.StateOff;
        return GetNoCompareMessage(setting, itemValue, itemCompareValue);
    }

    /// <summary>
    /// Несовпадение настроек
    /// </summary>
    /// <param name="setting">Настройка</param>
    /// <param name="value">Значение</param>
    /// <param name="compareValue">Значение для сравнения</param>
    /// <returns>Описание несовпадения настройки</returns>
    protected static string GetNoCompareMessage(string setting, string value, string compareValue)
    {
        // Each message ends with a newline so several mismatches can be joined into one text.
        return $"{string.Format(ResManager.NoCompareMessage, setting, value, compareValue)}\n";
    }

    #endregion

    #region Методы заполнения ошибок для вывода в DevX

    /// <summary>
    /// Установка текста ошибки
    /// </summary>
    /// <param name="info">Обобщенные данные об ошибке</param>
    /// <param name="type">Тип ошибки</param>
    /// <param name="message">Текст ошибки</param>
    protected static void SetError(CustomErrorInfo info, ErrorType type, string message)
    {
        // Overwrites the previous type and text, so the last call on one info wins.
        info.ErrorType = type;
        info.ErrorText = message;
    }

    #endregion

    /// <summary>
    /// Отработчик события изменения флага подсветки
    /// </summary>
    protected virtual void OnIsLightChanged()
    {
        OnPropertyChanged(nameof(LightCell));
    }

    #endregion
    #region Вспомогательные методы для проверки конфигурации

    /// <summary>
    /// Обновление ошибки
    /// </summary>
    /// <param name="propertyName">Имя свойства, в котором ошибка</param>
    /// <param name="info">Обобщенные данные об ошибке</param>
    protected void UpdateErrorInfo(string propertyName, CustomErrorInfo info)
    {
        // The comparison is by reference, so a new info with equal content still raises the change
        // events.
        if (Errors.TryGetValue(propertyName, out var oldInfo) && oldInfo == info)
        {
            return;
        }

        Errors[propertyName] = info;

        ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        OnPropertiesChanged(propertyName);
    }
    #endregion

    #region Реализация INotifyDataErrorInfo для XtraEditors

    /// <inheritdoc/>
    public IEnumerable GetErrors(string propertyName)
    {
        // An entry with type None is treated as no error, so it can be stored to clear a message
        // without removing the key.
        if (!string.IsNullOrEmpty(propertyName) && Errors.TryGetValue(propertyName, out var info) && info.ErrorType != ErrorType.None)
        {
            return new[] { info };
        }

        // Returns null, not an empty list, when there is no error or the name is empty.
        return null;
    }

    /// <inheritdoc/>
    [NotMapped]
    public bool HasErrors => Errors.Any(item => item.Value.ErrorType != ErrorType.None);
    #endregion
}
