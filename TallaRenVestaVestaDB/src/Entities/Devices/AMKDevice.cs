/*
 * Holds eight network-check flags for an exit device and folds them into the device's no-failure
 * settings. Each flag setter stores the value through Set. Only when the value changed does it
 * call CheckNetCheckMode, which turns on NoFailureIfOff, NoFailureIfOn and NoFailureIfZoneAlarm
 * once all eight flags are true. The CRC and the mismatch message are both built by
 * CompareProperty over this device's compared properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices;

public sealed class AMKDevice : ExitDevice
{
    /// <summary>
    /// Backing fields for the eight network-check flags. Write them only through their properties,
    /// because a direct write skips CheckNetCheckMode.
    /// </summary>
    private bool netCheckModeOff;
    private bool netCheckModeOn;
    private bool netCheckModeButtonOff;
    private bool netCheckModeButtonOn;
    private bool netCheckMode1On;
    private bool netCheckMode1Off;
    private bool netCheckMode2Off;
    private bool netCheckMode2On;

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckModeOff), ResourceType = typeof(ResManager))]
    [Category("Функциональные настройки")]
    public bool NetCheckModeOff
    {
        get => netCheckModeOff;
        set
        {
            // Set returns true only on a real change, so assigning the same value again does not
            // rerun the check. Every flag setter below follows this pattern.
            if (Set(ref netCheckModeOff, value))
                CheckNetCheckMode();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckModeOn), ResourceType = typeof(ResManager))]
    public bool NetCheckModeOn
    {
        get => netCheckModeOn;
        set
        {
            if (Set(ref netCheckModeOn, value))
                CheckNetCheckMode();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckModeOff), ResourceType = typeof(ResManager))]
    public bool NetCheckModeButtonOff
    {
        get => netCheckModeButtonOff;
        set
        {
            if (Set(ref netCheckModeButtonOff, value))
                CheckNetCheckMode();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckModeButtonOn), ResourceType = typeof(ResManager))]
    public bool NetCheckModeButtonOn
    {
        get => netCheckModeButtonOn;
        set
        {
            if (Set(ref netCheckModeButtonOn, value))
                CheckNetCheckMode();
        }
    }

    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckMode1Off), ResourceType = typeof(ResManager))]
    public bool NetCheckMode1Off
    {
        get => netCheckMode1Off;
        set
        {
            if (Set(ref netCheckMode1Off, value))
                CheckNetCheckMode();
        }
    }
    
    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckMode2Off), ResourceType = typeof(ResManager))]
    public bool NetCheckMode2Off
    {
        get => netCheckMode2Off;
        set
        {
            if (Set(ref netCheckMode2Off, value))
                CheckNetCheckMode();
        }
    }
    
    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckMode1On), ResourceType = typeof(ResManager))]
    public bool NetCheckMode1On
    {
        get => netCheckMode1On;
        set
        {
            if (Set(ref netCheckMode1On, value))
                CheckNetCheckMode();
        }
    }
    
    [UndoRedo]
    [JsonProperty]
    [ComparePropertyAttribute]
    [CopiedProperty]
    [Display(Name = nameof(ResManager.NetCheckMode2On), ResourceType = typeof(ResManager))]
    public bool NetCheckMode2On
    {
        get => netCheckMode2On;
        set
        {
            if (Set(ref netCheckMode2On, value))
                CheckNetCheckMode();
        }
    }
    
    /// <summary>
    /// Built afresh on each read and not stored. The order differs from the declaration order:
    /// Mode2Off comes before Mode1Off and Mode2On before Mode1On, so code that reads this list by
    /// index must follow the order given here.
    /// </summary>
    [NotMapped]
    public List<bool> NetCheckMode => 
    [
        NetCheckModeOff,
        NetCheckModeOn,
        NetCheckModeButtonOff,
        NetCheckModeButtonOn,
        NetCheckMode2Off,
        NetCheckMode1Off,
        NetCheckMode2On,
        NetCheckMode1On
    ];

    private void CheckNetCheckMode()
    {
        // Any false flag exits early. For example, seven true flags and one false flag leave the
        // no-failure settings as they are.
        if (!NetCheckMode.All(static item => item))
            return;

        // These three settings are only ever switched on here, so clearing a flag later does not
        // switch them back off.
        NoFailureIfOff = true;
        NoFailureIfOn = true;
        NoFailureIfZoneAlarm = true;
    }

    /// <summary>
    /// The CRC covers the bytes that CompareProperty collects from this device.
    /// </summary>
    public override int GetCRC()
    {
        // The list length is passed as the count, so every collected byte goes into the CRC8.
        List<byte> bytes = CompareProperty<AMKDevice>.GetCompareSettings(this);
        return CRC.CRC8(bytes.ToArray(), bytes.Count);
    }

    /// <summary>
    /// A device that is not an AMKDevice reaches GetCompare as null through the as cast.
    /// </summary>
    public override string GetNoCompareMessage(Device element) => 
        CompareProperty<AMKDevice>.GetCompare(this, element as AMKDevice);
}
