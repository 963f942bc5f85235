/*
 * Holds a device's settings as a plain, mutable bag of properties with no logic of its own. Nested
 * devices form a tree through Children. The nullable members can stay unset, while the others
 * start at their type's default value.
 */
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Models;

/// <summary>
/// Settings of a device to be added (typed in by the user or read from the panel). DeviceHelper
/// builds devices from it and each device type takes the settings it has through SetSettings.
/// </summary>
public sealed class DeviceSetting
{
    public EDeviceType DeviceType { get; set; }

    public IDeviceInfo DeviceInfo { get; set; }

    public string Serial { get; set; }

    /// <summary>
    /// Null means no address was given, which a plain int could not tell apart from address zero.
    /// </summary>
    public int? Address { get; set; }

    public bool? Active { get; set; }

    /// <summary>
    /// Starts as an empty list rather than null, so callers can add to it or loop over it without a
    /// null check, unless something assigns null.
    /// </summary>
    public List<DeviceSetting> Children { get; set; } = [];

    public string TextForLoading { get; set; }

    public EBaudRate BaudRate { get; set; }

    public EParity Parity { get; set; }

    public EFireDetectorType FireDetectorType { get; set; }

    public int FlowRate { get; set; }

    public double FlowSensitivity { get; set; }

    public bool InternalLedOff { get; set; }

    public bool IsDhcp { get; set; }

    public bool IsHeating { get; set; }

    public ELightMode LightMode { get; set; }

    public EPooNetMode NetMode { get; set; }

    public ENoBadNet NoBadNet { get; set; }

    public EPerformanceMode PerformanceMode { get; set; }

    public EPower? PowerOff { get; set; }

    public EPowerSupplyMode PowerSupplyMode { get; set; }

    public EPreDust PreDust { get; set; }

    public bool PsCaseOpening { get; set; }

    public ERiseFire RiseFire { get; set; }

    public ESensitivity Sensitivity { get; set; }

    public ESlowComp SlowComp { get; set; }

    public ESmokeDay SmokeDay { get; set; }

    public int TempFire { get; set; }

    public EThresholdLevel ThresholdLevel { get; set; }

    public int TimeoutMainLine { get; set; }

    public int TimeoutReserveLine { get; set; }

    public ETonality Tonality { get; set; }

    /// <summary>
    /// Like PowerOff, these three can be null when no value was chosen, whereas the non-nullable
    /// enums start at zero.
    /// </summary>
    public ETypeEntry? TypeEntry { get; set; }

    public EEntryTypeSignal? TypeEntrySignal { get; set; }

    public EExitTypeSignal? TypeExitSignal { get; set; }
}
