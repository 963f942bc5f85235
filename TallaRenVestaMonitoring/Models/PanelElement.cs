using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// A panel (or another unit on the line) as the monitoring shows it.
/// </summary>
public sealed partial class PanelElement : VestaElement, IGetDeviceType, IUpdateName, ISetTime, IDisableNotification, IGetVersion
{
    private const EPanelState DefectStates = EPanelState.ShortCircuitLine1 | EPanelState.ShortCircuitLine2 |
                                             EPanelState.BreakLine | EPanelState.LeakeLine |
                                             EPanelState.NotConnectRS1 | EPanelState.NotConnectRS2 |
                                             EPanelState.LostMainPower | EPanelState.LostReservPower |
                                             EPanelState.BreakRS | EPanelState.NotConnect;

    public PanelElement(byte address) : base($"Panel{address}", string.Empty, address)
    {
        Serial = "0";
    }

    public override string Name => $"{ResManager.Panel} {Address}";

    [ObservableProperty]
    private int alarmCount;

    [ObservableProperty]
    private int defectCount;

    [ObservableProperty]
    private int blockedCount;

    [ObservableProperty]
    private bool powerOn;

    [ObservableProperty]
    private EPanelState state;

    /// <summary>Set once the device types of this panel were requested on connection.</summary>
    public bool IsCollectType { get; set; }

    /// <summary>Set once the names of this panel were requested on connection.</summary>
    public bool IsCollectName { get; set; }

    protected override bool IsKnown => true;

    /// <summary>
    /// Only the panel's own faults count; fire, launch and automatics are counted on its zones.
    /// </summary>
    protected override EElementState GetElementState() =>
        (State & DefectStates) != 0 ? EElementState.Defect : EElementState.None;

    /// <summary>
    /// The panel's colour also shows the fire, launch and automatics of its zones.
    /// </summary>
    protected override EElementState GetColorState()
    {
        var result = GetElementState();
        if (State.HasFlag(EPanelState.Fire) || State.HasFlag(EPanelState.Attention)) result |= EElementState.Fire;
        if (State.HasFlag(EPanelState.Start)) result |= EElementState.Launch;
        if (State.HasFlag(EPanelState.Stop)) result |= EElementState.SuspendLaunch;
        if (State.HasFlag(EPanelState.AutoOff)) result |= EElementState.AutoOff;
        return result;
    }

    protected override string GetStatusText() => State.ToString();

    public void GetDeviceType(IPanelSdk sdk) => sdk.StartCollectDeviceType(Address);

    public void UpdateName(IPanelSdk sdk) => sdk.UpdateNamePanel(Address);

    public void SetTime(IPanelSdk sdk) => sdk.SetTime(DateTime.Now);

    public void DisableNotification(IPanelSdk sdk) => sdk.DisableNotification();

    public void GetVersion(IPanelSdk sdk, SplashScreenService splashScreenService)
    {
        var version = sdk.GetVersions([Convert.ToUInt32(Serial)]).Select(item => item.version).FirstOrDefault();
        Info = version.ToString();
        ElementResult.Show(splashScreenService, Name, Info);
    }
}
