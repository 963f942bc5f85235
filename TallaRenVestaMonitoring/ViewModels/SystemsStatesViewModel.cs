using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.Monitoring.ViewModels;

/// <summary>
/// The states legend: every state of panels, devices and zones with the colour the element tree
/// gives it.
/// </summary>
internal sealed class SystemsStatesViewModel : ViewModelBase
{
    public List<StateLegendRow> RootDeviceStates { get; } = Enum.GetValues<EPanelState>()
        .Select(state => new StateLegendRow(state.ToString(), new PanelElement(0) { State = state }.LegendColor))
        .ToList();

    public List<StateLegendRow> DeviceStates { get; } = Enum.GetValues<EDeviceState>()
        .Select(state => new StateLegendRow(state.ToString(), new DeviceElement(0, 0) { State = state }.LegendColor))
        .ToList();

    public List<StateLegendRow> ZoneStates { get; } = Enum.GetValues<EZoneState>()
        .Select(state => new StateLegendRow(state.ToString(), new ZoneElement(0, 0) { State = state }.LegendColor))
        .ToList();
}
