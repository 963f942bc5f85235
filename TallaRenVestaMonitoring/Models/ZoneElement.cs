/*
 * Represents one zone of a panel, addressed by both panel and zone number. Its nullable zone state
 * decides both the element-state flags and which zone commands are offered. Each Can* method reads
 * State, often through the IsAlarm, IsDelay and IsPause groupings, and every one returns false
 * while State is null. Each action method makes a single SDK call with panelAddress and Address
 * and changes no local state.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// A zone of a panel as the monitoring shows it. Which zone command may run follows its state.
/// </summary>
public sealed partial class ZoneElement : VestaElement, IAutoToggle, IBlockToggle, IReset, IDelayedStartToggle,
    IStartWithoutDelay, IStartFireZone, IUpdateName
{
    /// <summary>
    /// The base only receives the zone number as its address, so the panel number is kept here for
    /// the SDK calls that need both.
    /// </summary>
    private readonly byte panelAddress;

    /// <summary>
    /// The strings follow the panel's own Panel{address} pattern, so zone 3 of panel 2 yields
    /// Zone2.3 and Panel2.
    /// </summary>
    public ZoneElement(byte panel, byte zone) : base($"Zone{panel}.{zone}", $"Panel{panel}", zone)
    {
        panelAddress = panel;
    }

    public override string Name => $"Zone {panelAddress}.{Address}";

    /// <summary>
    /// Stays null until a state is known, which keeps IsKnown false and disables every zone
    /// command.
    /// </summary>
    [ObservableProperty]
    private EZoneState? state;

    [ObservableProperty]
    private bool isDefect;

    protected override bool IsKnown => State is not null;

    private bool IsAlarm => State is EZoneState.Alarm or EZoneState.AlarmAutoOff or EZoneState.Attention;

    private bool IsDelay => State is EZoneState.DelayCountdown or EZoneState.DelayCountdown2;

    private bool IsPause => State is EZoneState.PauseCountdown or EZoneState.PauseCountdown2;

    /// <summary>
    /// The flags combine. For example, AlarmAutoOff sets both Fire and AutoOff, and IsDefect adds
    /// Defect to whatever the state itself gives.
    /// </summary>
    protected override EElementState GetElementState()
    {
        var result = EElementState.None;
        if (IsAlarm) result |= EElementState.Fire;
        if (IsDelay || State is EZoneState.StartSuccess or EZoneState.StartSuccess2 or EZoneState.Activated)
            result |= EElementState.Launch;
        // IsDefect is held apart from State, so a zone can be both in alarm and defective.
        if (IsDefect || State is EZoneState.StartFail or EZoneState.StartFail2) result |= EElementState.Defect;
        if (State is EZoneState.Blocked) result |= EElementState.Disable;
        if (State is EZoneState.AutoOff or EZoneState.AlarmAutoOff) result |= EElementState.AutoOff;
        if (IsPause) result |= EElementState.SuspendLaunch;
        return result;
    }

    protected override string GetStatusText() => State?.ToString() ?? string.Empty;

    public bool CanAutoOn() => State is EZoneState.AutoOff or EZoneState.AlarmAutoOff;

    /// <summary>
    /// Any known state other than the two auto-off states and Blocked allows switching automatics
    /// off, Alarm included.
    /// </summary>
    public bool CanAutoOff() => State is not null && !CanAutoOn() && State is not EZoneState.Blocked;

    public void AutoOn(IPanelSdk sdk) => sdk.AutoOnZone(panelAddress, Address);

    public void AutoOff(IPanelSdk sdk) => sdk.AutoOffZone(panelAddress, Address);

    public bool CanBlock() => State is not null and not EZoneState.Blocked;

    public bool CanUnblock() => State is EZoneState.Blocked;

    public void Block(IPanelSdk sdk) => sdk.BlockZone(panelAddress, Address);

    public void Unblock(IPanelSdk sdk) => sdk.UnblockZone(panelAddress, Address);

    public void Reset(IPanelSdk sdk) => sdk.ResetAlarmZone(panelAddress, Address);

    /// <summary>A zone in alarm, or one whose countdown is suspended, may start with delay.</summary>
    public bool CanDelayedStart() => IsAlarm || IsPause;

    /// <summary>Only a running countdown can be suspended.</summary>
    public bool CanSuspendLaunch() => IsDelay;

    public void DelayedStart(IPanelSdk sdk) => sdk.DelayedStartZone(panelAddress, Address);

    public void SuspendLaunch(IPanelSdk sdk) => sdk.SuspendLaunchZone(panelAddress, Address);

    /// <summary>
    /// This is wider than CanDelayedStart, because a running countdown may also be cut short.
    /// </summary>
    public bool CanStartWithoutDelay() => IsAlarm || IsDelay || IsPause;

    public void StartWithoutDelay(IPanelSdk sdk) => sdk.StartWithoutDelayZone(panelAddress, Address);

    /// <summary>
    /// Sends the zone's alarm message command, which the panel answers for a zone in alarm.
    /// </summary>
    public bool CanStartFireZone() => State is EZoneState.Alarm or EZoneState.AlarmAutoOff;

    public void StartFireZone(IPanelSdk sdk) => sdk.GetAlarmMessageZone(panelAddress, Address);

    public void UpdateName(IPanelSdk sdk) => sdk.UpdateNameZone(panelAddress, Address);
}
