/*
 * UDP entry device that adds an InternalLedOff flag for IInternalLedDevice. The flag is undoable,
 * serialized, compared and copied. Its column name is the literal text produced by nameof.
 * SetSettings loads the flag after the base settings.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class UDPSHADevice : UDPDevice, IInternalLedDevice
{
    private bool internalLedOff;

    /// <inheritdoc/>
    [UndoRedo,
     JsonProperty,
     CompareProperty,
     CopiedProperty,
     Display(Name = nameof(ResManager.InternalLedOff), ResourceType = typeof(ResManager)),
     Category("Функциональные настройки"),
     Column(nameof(ResManager.InternalLedOff))]
    public bool InternalLedOff { get => internalLedOff; set => Set(ref internalLedOff, value); }

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        base.SetSettings(deviceSetting);
        InternalLedOff = deviceSetting.InternalLedOff;
    }
}
