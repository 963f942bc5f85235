/*
 * Models a network device with an IP configuration, line-check flags, a net mode and two line
 * timeouts, each edited as an undoable, comparable property. Changes to the DHCP flag or the IP
 * re-run ValidateConfiguration, and changes to the power check re-check logical element scripts.
 * SetSettings loads values from a DeviceSetting, CreateDeepCopy resets the copy to DHCP with no
 * clients, and GetCRC packs the active settings into bytes and reduces them with CRC8. Validation
 * writes its warnings into a fresh CustomErrorInfo and then passes it to the base validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class PooDevice : RootDevice
{
    private bool isDhcp;
    private string ip;
    private string mask;
    private string gate;
    private bool checkPower;
    private EPooNetMode netMode;
    private int timeoutReserveLine;
    private int timeoutMainLine;

    #region свойства

    [UndoRedo,
     Category("Функциональные настройки"),
     Display(Name = nameof(ResManager.PooIsDhcp), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public bool IsDhcp
    {
        get => isDhcp;
        set
        {
            // Returns early when Set returns false, so the address reset and validation below run
            // only when the flag actually changes.
            if (!Set(ref isDhcp, value))
            {
                return;
            }

            // Switching DHCP on overwrites IP, mask and gate with 0.0.0.0. The isDhcp field is
            // already true by then, so the validation run by the IpPoo setter skips the IP
            // warnings.
            if (value)
            {
                // если dhcp то нулим ip;
                IpPoo = Mask = Gate = "0.0.0.0";
            }

            // A new CustomErrorInfo is passed each time, so warnings from an earlier run are not
            // carried into this one.
            ValidateConfiguration(new CustomErrorInfo());
        }
    }

    [UndoRedo,
     Category("Функциональные настройки"),
     Display(Name = nameof(ResManager.PooIp), ResourceType = typeof(ResManager)),
     MaxLength(int.MaxValue),
     #region Сравнение
     CompareProperty]
    #endregion
    public string IpPoo
    {
        get => ip;
        set
        {
            // Only the IP revalidates on change. The Mask and Gate setters below only store their
            // values.
            if (Set(ref ip, value))
            {
                ValidateConfiguration(new CustomErrorInfo());
            }
        }
    }

    [UndoRedo,
     Category("Функциональные настройки"),
     Display(Name = nameof(ResManager.PooMask), ResourceType = typeof(ResManager)),
     MaxLength(int.MaxValue),
     #region Сравнение
     CompareProperty]
    #endregion
    public string Mask
    {
        get => mask;
        set => Set(ref mask, value);
    }

    [UndoRedo,
     Category("Функциональные настройки"),
     Display(Name = nameof(ResManager.PooGate), ResourceType = typeof(ResManager)),
     MaxLength(int.MaxValue),
     #region Сравнение
     CompareProperty]
    #endregion
    public string Gate
    {
        get => gate;
        set => Set(ref gate, value);
    }

    #region Временные настройки

    [UndoRedo,
     Category("Временные настройки"),
     #region Сравнение
     CompareProperty]
    #endregion
    public bool CheckPower
    {
        get => checkPower;
        set
        {
            if (Set(ref checkPower, value))
            {
                // The power check feeds logical element scripts, so a change re-checks those
                // scripts rather than the network configuration.
                ValidateLogicalElementsScripts();
            }
        }
    }

    [UndoRedo,
     Category("Временные настройки"),
     Display(Name = nameof(ResManager.PooNetMode), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public EPooNetMode NetMode
    {
        get => netMode;
        set => Set(ref netMode, value);
    }

    [UndoRedo,
     Category("Временные настройки"),
     Display(Name = nameof(ResManager.PooTimeoutReserveLine), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public int TimeoutReserveLine
    {
        get => timeoutReserveLine;
        set => Set(ref timeoutReserveLine, value);
    }

    [UndoRedo,
     Category("Временные настройки"),
     Display(Name = nameof(ResManager.PooTimeoutMainLine), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public int TimeoutMainLine
    {
        get => timeoutMainLine;
        set => Set(ref timeoutMainLine, value);
    }

    #endregion

    /// <summary>Клинты для поо кабеля</summary>
    public SilentObservableCollection<PooClient> PooClients { get; private set; } = [];

    #endregion

    public string GetNoCompareMessage(PooDevice element) => CompareProperty<PooDevice>.GetCompare(this, element);

    internal override void SetSettings(DeviceSetting deviceSetting)
    {
        IsDhcp = deviceSetting.IsDhcp;
        NetMode = deviceSetting.NetMode;
        TimeoutReserveLine = deviceSetting.TimeoutReserveLine;
        TimeoutMainLine = deviceSetting.TimeoutMainLine;
        CheckPower = true;
        CheckConnectRs1 = true;
        CheckConnectRs2 = true;
    }

    /// <summary>
    /// Forces the copy onto DHCP. If the copied flag was false, this also zeroes the copy's
    /// addresses through the IsDhcp setter. The copy then gets its own empty client list.
    /// </summary>
    public override PooDevice CreateDeepCopy()
    {
        var poo = (PooDevice)base.CreateDeepCopy();
        poo.IsDhcp = true;
        poo.PooClients = [];
        return poo;
    }

    /// <summary>
    /// Highlighting a related element highlights this device itself, which adds it to the shared
    /// highlighted set kept by Entity.
    /// </summary>
    public override void LightRelatedElement() => IsLight = true;

    #region Вспомогательные методы

    /// <summary>
    /// Проверка конфигурации
    /// </summary>
    /// <param name="info">Обобщенные данные об ошибке</param>
    protected override void ValidateConfiguration(CustomErrorInfo info)
    {
        if (!IsDhcp)
        {
            if (IpPoo is null || IpPoo == "0.0.0.0")
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning, ResManager.PooInValidIp);
            }
            else
            {
                if (Setting is not null)
                {
                    var items = Setting.Devices.OfType<PooDevice>();
                    if (items.Any(item => item != this && item.IpPoo == IpPoo))
                    {
                        SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning, ResManager.PooCoincideIp);
                    }
                }
            }
        }

        // SetError overwrites the type and text, so an empty client list replaces any IP warning
        // set above.
        if (!PooClients.Any())
        {
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning, ResManager.PooEmptyClients);
        }

        base.ValidateConfiguration(info);
    }

    #endregion

    /// <inheritdoc/>
    public override int GetCRC()
    {
        // The list starts with four flag bytes, each 0 or 1, in a fixed order that changes the
        // checksum if reordered.
        var bytes = new List<byte>
        {
            Convert.ToByte(CheckConnectRs1),
            Convert.ToByte(CheckConnectRs2),
            Convert.ToByte(CheckPower),
            Convert.ToByte(IsDhcp),
        };

        // Addresses count only with static addressing, as UTF-8 bytes, with null treated as empty.
        if (!IsDhcp)
        {
            bytes.AddRange(Encoding.UTF8.GetBytes(IpPoo ?? string.Empty));
            bytes.AddRange(Encoding.UTF8.GetBytes(Mask ?? string.Empty));
            bytes.AddRange(Encoding.UTF8.GetBytes(Gate ?? string.Empty));
        }

        // NetMode is added as one byte, so its numeric value must fit in 0–255.
        bytes.Add(Convert.ToByte(NetMode));

        // Timeouts add four bytes each only when a net mode is present. Example: with DHCP on and
        // NetMode Absent, the list holds 5 bytes.
        if (NetMode != EPooNetMode.Absent)
        {
            bytes.AddRange(BitConverter.GetBytes(TimeoutReserveLine));
            bytes.AddRange(BitConverter.GetBytes(TimeoutMainLine));
        }

        // CRC8 runs over the whole list, using its count as the length.
        return bytes.ToArray().CRC8(bytes.Count);
    }
}
