using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.ViewModels;

namespace TallaRen.Vesta.Monitoring.Models.Base;

/// <summary>
/// One row of the element tree: a panel, a zone or a device, keyed by Id ("Panel{a}",
/// "Device{p}.{d}", "Zone{p}.{z}"); ParentId is the key of its panel.
/// </summary>
public abstract partial class VestaElement : ObservableObject
{
    /// <summary>
    /// Status colours by priority. An element in several states shows their colours in turn, one a
    /// tick (MainWindowViewModel.Index).
    /// </summary>
    public static Dictionary<EPriority, SolidColorBrush> StatusPriorityDic { get; } = new()
    {
        [EPriority.Red] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0xFF, 0x40, 0x40)),
        [EPriority.Violet] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0xC0, 0x70, 0xFF)),
        [EPriority.Yellow] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0xFF, 0xE0, 0x40)),
        [EPriority.LightBlue] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0x80, 0xD0, 0xFF)),
        [EPriority.Green] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0x60, 0xD0, 0x60)),
        [EPriority.Gray] = new SolidColorBrush(Avalonia.Media.Color.FromRgb(0xC0, 0xC0, 0xC0)),
    };

    protected VestaElement(string id, string parentId, int address)
    {
        Id = id;
        ParentId = parentId;
        Address = address;
        color = StatusPriorityDic[EPriority.Gray];
    }

    public string Id { get; }

    public string ParentId { get; }

    public int Address { get; }

    /// <summary>Caption of the row: kind and address.</summary>
    public abstract string Name { get; }

    [ObservableProperty]
    private string serial = string.Empty;

    [ObservableProperty]
    private string textForLoaded = string.Empty;

    [ObservableProperty]
    private bool hide;

    [ObservableProperty]
    private EElementState elementState;

    [ObservableProperty]
    private int stateCount;

    [ObservableProperty]
    private SolidColorBrush color;

    [ObservableProperty]
    private string status = string.Empty;

    /// <summary>Result of the last version or analog signal request.</summary>
    [ObservableProperty]
    private string info = string.Empty;

    /// <summary>Whether the element has reported its state at all.</summary>
    protected abstract bool IsKnown { get; }

    protected abstract EElementState GetElementState();

    protected abstract string GetStatusText();

    /// <summary>
    /// The states the colour shows; by default the counted ones.
    /// </summary>
    protected virtual EElementState GetColorState() => GetElementState();

    /// <summary>The colour of the most urgent state, as the states legend shows it.</summary>
    internal SolidColorBrush LegendColor => StatusPriorityDic[GetPriorities(GetColorState(), IsKnown)[0]];

    /// <summary>
    /// Recomputes the counted states, the status text and the colour.
    /// </summary>
    public void RefreshStatus()
    {
        ElementState = GetElementState();
        StateCount = ElementState == EElementState.None ? 0 : 1;
        Status = GetStatusText();

        var priorities = GetPriorities(GetColorState(), IsKnown);
        Color = StatusPriorityDic[priorities[MainWindowViewModel.Index % priorities.Count]];
    }

    internal static List<EPriority> GetPriorities(EElementState state, bool isKnown)
    {
        List<EPriority> priorities = [];
        if (state.HasFlag(EElementState.Fire)) priorities.Add(EPriority.Red);
        if (state.HasFlag(EElementState.Launch) || state.HasFlag(EElementState.SuspendLaunch)) priorities.Add(EPriority.Violet);
        if (state.HasFlag(EElementState.Defect)) priorities.Add(EPriority.Yellow);
        if (state.HasFlag(EElementState.Disable) || state.HasFlag(EElementState.AutoOff)) priorities.Add(EPriority.LightBlue);
        if (priorities.Count == 0) priorities.Add(isKnown ? EPriority.Green : EPriority.Gray);
        return priorities;
    }
}
