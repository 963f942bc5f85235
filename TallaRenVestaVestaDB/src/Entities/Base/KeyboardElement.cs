using TallaRen.Vesta.Common.Interfaces;

namespace TallaRen.Vesta.Vesta.DB.Entities.Base;

/// <summary>
/// Базовый класс клавиатурного элемента
/// </summary>
public abstract class KeyboardElement : Entity, ISortPriority
{
    /// <summary>
    /// Имя
    /// </summary>
    public virtual string Name { get; }

    /// <summary>
    /// Уникальный Id
    /// </summary>
    public virtual string ElementId { get; }

    /// <summary>
    /// Id родительского элемента
    /// </summary>
    public virtual string ParentElementId { get; }

    /// <summary>
    /// Признак что у элемента нет родительского элемента
    /// </summary>
    public virtual bool IsNoParent { get; }

    /// <summary>
    /// Sort order from ISortPriority; 0 unless overridden.
    /// </summary>
    public virtual int Priority { get; }

    /// <summary>
    /// Признак доступности выбора данного элемента
    /// </summary>
    public virtual bool CanSelectAccess { get; }
}
