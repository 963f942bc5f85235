/*
 * Mirrors one device of a panel. Its State and Flag are set from outside and feed GetElementState,
 * GetStatusText and IsKnown, which the base class's RefreshStatus turns into counted states,
 * status text and a colour. Each command passes the panel address and the device address to the
 * IPanelSdk it is given. The Can... checks gate those commands on the current State and device
 * type. The version and analog requests store their answer in Info and hand it to ElementResult to
 * show.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.State;
using CommandIcon = TallaRen.Vesta.Common.UI.Icons.Command;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// A device of a panel as the monitoring shows it. Exits can be turned on and off; entries can be
/// put into test and taken out of it.
/// </summary>
public sealed partial class DeviceElement : VestaElement, IBlockToggle, IReset, ITurnToggle, IUpdateName, IGetVersion,
    IGetAnalogSignal, IGetDeviceType
{
    /// <summary>
    /// Device states that count as a defect even when the Defect flag is not set.
    /// </summary>
    private static readonly EDeviceState[] DefectStates =
    [
        EDeviceState.NotConnect, EDeviceState.Dust, EDeviceState.BadNet, EDeviceState.BadNetCs,
        EDeviceState.BadNetBrake, EDeviceState.Bad, EDeviceState.UnknownType, EDeviceState.NoPower,
        EDeviceState.FailAddress, EDeviceState.UnknownProtocol, EDeviceState.DoesntWork
    ];

    /// <summary>
    /// Device types treated as entries. They decide the turn-on caption and glyph and, together
    /// with ExitTypes, which devices CanTurnOn allows.
    /// </summary>
    private static readonly EPollerDeviceType[] EntryTypes =
    [
        EPollerDeviceType.AMZNO, EPollerDeviceType.AMZNC, EPollerDeviceType.AMZ_8, EPollerDeviceType.AMC_44Entry,
        EPollerDeviceType.AMC_42Entry, EPollerDeviceType.SHU_IN,
        EPollerDeviceType.AMZ_8Entry1, EPollerDeviceType.AMZ_8Entry2, EPollerDeviceType.AMZ_8Entry3,
        EPollerDeviceType.AMZ_8Entry4, EPollerDeviceType.AMZ_8Entry5, EPollerDeviceType.AMZ_8Entry6,
        EPollerDeviceType.AMZ_8Entry7, EPollerDeviceType.AMZ_8Entry8,
        EPollerDeviceType.AMC_42Entry1, EPollerDeviceType.AMC_42Entry2, EPollerDeviceType.AMC_42Entry3,
        EPollerDeviceType.AMC_42Entry4, EPollerDeviceType.AMC_44Entry1, EPollerDeviceType.AMC_44Entry2,
        EPollerDeviceType.AMC_44Entry3, EPollerDeviceType.AMC_44Entry4
    ];

    /// <summary>
    /// Device types treated as exits; a type in neither list can never be turned on.
    /// </summary>
    private static readonly EPollerDeviceType[] ExitTypes =
    [
        EPollerDeviceType.AMR, EPollerDeviceType.AMR_4, EPollerDeviceType.AVO, EPollerDeviceType.AMC_44Exit, EPollerDeviceType.AMC_42Exit,
        EPollerDeviceType.AMPC_Exit, EPollerDeviceType.PS_Out, EPollerDeviceType.SHU_OUT,
        EPollerDeviceType.AMR_4Exit1, EPollerDeviceType.AMR_4Exit2, EPollerDeviceType.AMR_4Exit3,
        EPollerDeviceType.AMR_4Exit4, EPollerDeviceType.AMC_42Exit1, EPollerDeviceType.AMC_42Exit2,
        EPollerDeviceType.AMC_44Exit1, EPollerDeviceType.AMC_44Exit2, EPollerDeviceType.AMC_44Exit3,
        EPollerDeviceType.AMC_44Exit4
    ];

    /// <summary>
    /// The base class keeps only the device address, so the panel address is held here for the SDK
    /// calls and for Name.
    /// </summary>
    private readonly byte panelAddress;

    /// <summary>
    /// For panel 3 and device 12 the key is "Device3.12", the parent key is "Panel3" and Name is
    /// "Device 3.12".
    /// </summary>
    public DeviceElement(byte panel, byte device) : base($"Device{panel}.{device}", $"Panel{panel}", device)
    {
        panelAddress = panel;
    }

    public override string Name => $"Device {panelAddress}.{Address}";

    /// <summary>
    /// Null until the device has reported. While it is null, IsKnown, CanBlock and CanTurnOn are
    /// false, and with no flagged state the colour is gray rather than green.
    /// </summary>
    [ObservableProperty]
    private EDeviceState? state;

    [ObservableProperty]
    private EDeviceFlag? flag;

    /// <summary>
    /// Raising DeviceTypeName here keeps the shown type name in step, because that property is
    /// computed on each read.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DeviceTypeName))]
    private EPollerDeviceType deviceType;

    /// <summary>The analog values last read or reported, as text.</summary>
    [ObservableProperty]
    private string analogText = string.Empty;

    /// <summary>
    /// Last known value of each analog type; a new reading replaces only the types it contains.
    /// </summary>
    public Dictionary<EAnalogType, byte> AnalogSignals { get; } = new();

    /// <summary>Display name of the device type, or the member name where it has none.</summary>
    public string DeviceTypeName
    {
        get
        {
            // A value that is not a named member gives a numeric string and no field, so the plain
            // ToString fallback is used.
            var display = typeof(EPollerDeviceType).GetField(DeviceType.ToString())?.GetCustomAttribute<DisplayAttribute>();
            try
            {
                return display?.GetName() ?? DeviceType.ToString();
            }
            catch (InvalidOperationException)
            {
                // DisplayAttribute.GetName throws this when its localized resource cannot be
                // resolved, and the member name is shown instead.
                return DeviceType.ToString();
            }
        }
    }

    protected override bool IsKnown => State is not null;

    /// <summary>
    /// Combines Flag and State. State Alarm with no flag gives Fire. Flag Alarm|Defect with State
    /// Block gives Fire|Defect|Disable, which the base class shows as red, yellow and light blue in
    /// turn.
    /// </summary>
    protected override EElementState GetElementState()
    {
        var result = EElementState.None;
        if (Flag?.HasFlag(EDeviceFlag.Alarm) == true || State is EDeviceState.Alarm or EDeviceState.FireIp)
            result |= EElementState.Fire;
        if (State is EDeviceState.ExitActive) result |= EElementState.Launch;
        if (Flag?.HasFlag(EDeviceFlag.Defect) == true || (State is { } s && DefectStates.Contains(s)))
            result |= EElementState.Defect;
        if (State is EDeviceState.Block) result |= EElementState.Disable;
        return result;
    }

    protected override string GetStatusText() => State?.ToString() ?? string.Empty;

    /// <summary>
    /// Writes the analog values as "type=value" pairs.
    /// </summary>
    public void UpdateStateString() =>
        AnalogText = string.Join("; ", AnalogSignals.Select(item => $"{item.Key}={item.Value}"));

    /// <summary>
    /// Only the entry list is checked, so every other type, exit or not, gets the exit caption.
    /// </summary>
    public static string GetTurnOnText(EPollerDeviceType type) =>
        EntryTypes.Contains(type) ? ResManager.StartTestEntry : ResManager.StartTestExit;

    public static IImage GetTurnOnGlyph(EPollerDeviceType type) =>
        EntryTypes.Contains(type) ? CommandIcon.StartTestEntry : CommandIcon.StartTestExit;

    public bool CanBlock() => State is not null and not EDeviceState.Block;

    public bool CanUnblock() => State is EDeviceState.Block;

    public void Block(IPanelSdk sdk) => sdk.BlockDevice(panelAddress, Address);

    public void Unblock(IPanelSdk sdk) => sdk.UnblockDevice(panelAddress, Address);

    public void Reset(IPanelSdk sdk) => sdk.ResetDevice(panelAddress, Address);

    /// <summary>Only entries and exits can be turned on, and only while they are idle.</summary>
    public bool CanTurnOn() =>
        (EntryTypes.Contains(DeviceType) || ExitTypes.Contains(DeviceType)) &&
        State is not null and not (EDeviceState.Test or EDeviceState.ExitActive or EDeviceState.Block);

    /// <summary>
    /// Unlike CanTurnOn, this does not check the device type, only that the device is in test or
    /// active.
    /// </summary>
    public bool CanTurnOff() => State is EDeviceState.Test or EDeviceState.ExitActive;

    /// <summary>
    /// The splash screen covers the SDK call, and the finally block hides it even when the call
    /// throws.
    /// </summary>
    public void TurnOn(IPanelSdk sdk, SplashScreenService splashScreenService)
    {
        splashScreenService.ShowSplashScreen();
        try
        {
            sdk.TurnOnDevice(panelAddress, Address);
        }
        finally
        {
            splashScreenService.HideSplashScreen();
        }
    }

    public void TurnOff(IPanelSdk sdk) => sdk.TurnOffDevice(panelAddress, Address);

    public void UpdateName(IPanelSdk sdk) => sdk.UpdateNameDevice(panelAddress, Address);

    /// <summary>
    /// ElementResult.Show hides the splash screen and posts a message box with "version.revision",
    /// for example "2.7".
    /// </summary>
    public void GetVersion(IPanelSdk sdk, SplashScreenService splashScreenService)
    {
        var (version, revision) = sdk.GetFirmwareBoardVersionValue(panelAddress, Address);
        Info = $"{version}.{revision}";
        ElementResult.Show(splashScreenService, Name, Info);
    }

    /// <summary>
    /// Merges the returned values into AnalogSignals, then rebuilds AnalogText from all stored
    /// values, not only the new ones, and shows that text as the result.
    /// </summary>
    public void GetAnalogSignal(IPanelSdk sdk, SplashScreenService splashScreenService)
    {
        var values = sdk.GetAnalogValue(panelAddress, Address);
        foreach (var item in values)
            AnalogSignals[item.Key] = item.Value;
        UpdateStateString();
        Info = AnalogText;
        ElementResult.Show(splashScreenService, Name, Info);
    }

    public void GetDeviceType(IPanelSdk sdk) => sdk.GetDeviceType(panelAddress, Address);
}
