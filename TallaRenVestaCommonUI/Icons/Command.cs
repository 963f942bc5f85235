// Placeholders for the toolbar and command glyphs, which are not part of the program (blank, a few a plain mark).
using Avalonia.Media;

namespace TallaRen.Vesta.Common.UI.Icons;

/// <summary>
/// Toolbar and command glyphs (placeholders, see BlankImage; Add, AddFile and Remove draw a plain mark).
/// </summary>
public static class Command
{
    public static IImage Add { get; } = new BlankImage(nameof(Add), "M8,2 V14 M2,8 H14");
    public static IImage AddFile { get; } = new BlankImage(nameof(AddFile), "M3,1 H10 L13,4 V15 H3 Z M8,6 V12 M5,9 H11");
    public static IImage AutoOff { get; } = new BlankImage(nameof(AutoOff));
    public static IImage AutoOn { get; } = new BlankImage(nameof(AutoOn));
    public static IImage Block { get; } = new BlankImage(nameof(Block));
    public static IImage CancelCopy { get; } = new BlankImage(nameof(CancelCopy));
    public static IImage CollapseFieldPivotTable { get; } = new BlankImage(nameof(CollapseFieldPivotTable));
    public static IImage CollapseFieldPivotTableMono { get; } = new BlankImage(nameof(CollapseFieldPivotTableMono));
    public static IImage CollectEvents { get; } = new BlankImage(nameof(CollectEvents));
    public static IImage CollectLogs { get; } = new BlankImage(nameof(CollectLogs));
    public static IImage Copy { get; } = new BlankImage(nameof(Copy));
    public static IImage Cut { get; } = new BlankImage(nameof(Cut));
    public static IImage DelayedStart { get; } = new BlankImage(nameof(DelayedStart));
    public static IImage DisableNotification { get; } = new BlankImage(nameof(DisableNotification));
    public static IImage Edit { get; } = new BlankImage(nameof(Edit));
    public static IImage ExpandFieldPivotTable { get; } = new BlankImage(nameof(ExpandFieldPivotTable));
    public static IImage ExpandFieldPivotTableMono { get; } = new BlankImage(nameof(ExpandFieldPivotTableMono));
    public static IImage GetAnalogSignal { get; } = new BlankImage(nameof(GetAnalogSignal));
    public static IImage GetDevicesType { get; } = new BlankImage(nameof(GetDevicesType));
    public static IImage GetDevicesTypeSystem { get; } = new BlankImage(nameof(GetDevicesTypeSystem));
    public static IImage GetTextForLoaded { get; } = new BlankImage(nameof(GetTextForLoaded));
    public static IImage GetTextForLoadedConfiguration { get; } = new BlankImage(nameof(GetTextForLoadedConfiguration));
    public static IImage GetVersion { get; } = new BlankImage(nameof(GetVersion));
    public static IImage ItemVisibilityHide { get; } = new BlankImage(nameof(ItemVisibilityHide));
    public static IImage ItemVisibilityShow { get; } = new BlankImage(nameof(ItemVisibilityShow));
    public static IImage LightOff { get; } = new BlankImage(nameof(LightOff));
    public static IImage LightOn { get; } = new BlankImage(nameof(LightOn));
    public static IImage MasterFilter { get; } = new BlankImage(nameof(MasterFilter));
    public static IImage MultipleMasterFilter { get; } = new BlankImage(nameof(MultipleMasterFilter));
    public static IImage Paste { get; } = new BlankImage(nameof(Paste));
    public static IImage Remove { get; } = new BlankImage(nameof(Remove), "M2,8 H14");
    public static IImage Reset { get; } = new BlankImage(nameof(Reset));
    public static IImage ResetAll { get; } = new BlankImage(nameof(ResetAll));
    public static IImage SetTime { get; } = new BlankImage(nameof(SetTime));
    public static IImage ShowSetting { get; } = new BlankImage(nameof(ShowSetting));
    public static IImage StartFireZone { get; } = new BlankImage(nameof(StartFireZone));
    public static IImage StartWithoutDelay { get; } = new BlankImage(nameof(StartWithoutDelay));
    public static IImage StartTestEntry { get; } = new BlankImage(nameof(StartTestEntry));
    public static IImage StartTestExit { get; } = new BlankImage(nameof(StartTestExit));
    public static IImage StopCollectEvents { get; } = new BlankImage(nameof(StopCollectEvents));
    public static IImage StopGetDevicesTypeSystem { get; } = new BlankImage(nameof(StopGetDevicesTypeSystem));
    public static IImage StopTest { get; } = new BlankImage(nameof(StopTest));
    public static IImage StopUpdateTextForLoadedConfiguration { get; } = new BlankImage(nameof(StopUpdateTextForLoadedConfiguration));
    public static IImage SuspendLaunch { get; } = new BlankImage(nameof(SuspendLaunch));
    public static IImage Unblock { get; } = new BlankImage(nameof(Unblock));
}
