/*
 * Base for devices that carry two RS line-check flags and a stored configuration. Changing either
 * flag re-validates logical element scripts. OldConfig and Version are change-notifying
 * properties, while NewConfig is unmapped and holds a freshly built configuration. CompareConfig
 * parses both configurations as XML and reports whether their trees are deeply equal.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public abstract class RootDevice : Device
{
    #region Поля

    private bool checkConnectRs1;
    private bool checkConnectRs2;
    private string oldConfig;
    private uint version;

    #endregion

    #region Свойства

    #region Проверка исправности

    /// <summary>
    /// Проверка состояния линии rs1
    /// </summary>
    [UndoRedo,
     JsonProperty,
     Category("Контроль"),
     Display(Name = nameof(ResManager.CheckConnectRs1), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public bool CheckConnectRs1
    {
        get => checkConnectRs1;
        set
        {
            // Like CheckConnectRs2 below, a real change re-checks the logical element scripts that
            // depend on line state.
            if (Set(ref checkConnectRs1, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    /// <summary>
    /// Проверка состояния линии rs2
    /// </summary>
    [UndoRedo,
     JsonProperty,
     Category("Контроль"),
     Display(Name = nameof(ResManager.CheckConnectRs2), ResourceType = typeof(ResManager)),
     #region Сравнение
     CompareProperty]
    #endregion
    public bool CheckConnectRs2
    {
        get => checkConnectRs2;
        set
        {
            if (Set(ref checkConnectRs2, value))
            {
                ValidateLogicalElementsScripts();
            }
        }
    }

    #endregion

    /// <summary>
    /// Конфигурация устройства
    /// </summary>
    public string OldConfig
    {
        get => oldConfig;
        set => Set(ref oldConfig, value);
    }

    /// <summary>
    /// Версия конфигурации
    /// </summary>
    public uint Version
    {
        get => version;
        set => Set(ref version, value);
    }

    /// <summary>
    /// Новая конфигурация устройства
    /// </summary>
    [NotMapped]
    public string NewConfig { get; set; }

    #endregion

    /// <summary>
    /// Сравнение конфигурации
    /// </summary>
    /// <returns>true - старая и новая конфигурация совпадают</returns>
    public bool CompareConfig()
    {
        // A null or empty string on either side counts as a mismatch, so a device with no stored
        // configuration always reads as changed.
        if (string.IsNullOrEmpty(OldConfig) || string.IsNullOrEmpty(NewConfig))
        {
            return false;
        }

        // XDocument.Parse throws on malformed XML, and nothing here catches it.
        var config = XDocument.Parse(NewConfig);
        var oldConfig = XDocument.Parse(OldConfig);
        // Compares the whole trees, so any difference in elements, attributes or text makes the
        // result false.
        return XNode.DeepEquals(config.Document, oldConfig.Document);
    }
}
