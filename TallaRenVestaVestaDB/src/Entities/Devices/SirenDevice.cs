/*
 * Siren output device that adds tonality and beacon light mode on top of the exit device. Both
 * settings are undoable, serialized, compared and copied. SetSettings fills them after the base
 * settings are applied. The checksum and the mismatch text both come from
 * CompareProperty<SirenDevice>.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using System.Linq;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class SirenDevice : ExitDevice
{
    #region Fields

    private ELightMode lightMode;
    private ETonality tonality;

    #endregion

    #region Свойства

    /// <summary>
    /// Сигнализация тональность
    /// </summary>
    [UndoRedo,
     JsonProperty,
     CompareProperty,
     CopiedProperty,
     Display(Name = nameof(ResManager.Tonality), ResourceType = typeof(ResManager)),
     Category("Функциональные настройки")]
    public ETonality Tonality { get => tonality; set => Set(ref tonality, value); }

    /// <summary>
    /// Проблесковый маячок
    /// </summary>
    [UndoRedo,
     JsonProperty,
     CompareProperty,
     CopiedProperty,
     Display(Name = nameof(ResManager.LightMode), ResourceType = typeof(ResManager)),
     Category("Функциональные настройки")]
    public ELightMode LightMode { get => lightMode; set => Set(ref lightMode, value); }
    #endregion

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        base.SetSettings(deviceSetting);
        // Applied after base.SetSettings, so these values are set on top of the base device's
        // settings.
        Tonality = deviceSetting.Tonality;
        LightMode = deviceSetting.LightMode;
    }

    /// <inheritdoc/>
    public override int GetCRC()
    {
        // Builds the byte list from this siren's comparable settings and reduces it with CRC8 over
        // its full count.
        var bytes = CompareProperty<SirenDevice>.GetCompareSettings(this);
        return bytes.ToArray().CRC8(bytes.Count);
    }

    #region Сравнение настроек

    /// <inheritdoc/>
    public override string GetNoCompareMessage(Device element) => CompareProperty<SirenDevice>.GetCompare(this, element as SirenDevice);
    #endregion
}
