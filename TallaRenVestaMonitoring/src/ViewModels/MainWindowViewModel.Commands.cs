/*
 * Defines the main window's commands, most of them paired with a CanExecute predicate, plus
 * Command descriptors that bundle a text, a description, an icon, the generated relay command and
 * a list of ECommandType tags. Element actions mostly run through ElementAction and apply to every
 * item in SelectedElements, each item cast to a capability interface, while their CanExecute
 * checks only SelectedElement. Application-level commands toggle CSV logging, open the
 * duplicate-address and About dialogs, save theme and auto-request flags to appsettings.json on
 * close, and clear, filter and sort the event tree. CollectElementsInfoOnStart requests panel
 * types, then names, advancing by one panel per call.
 */
using System.IO.Ports;
using System.Reflection;
using System.Text;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Managers;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Monitoring.Enums;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.Monitoring.Views;
using TallaRen.Vesta.VestaSdk.Elements.State;
using CommunityToolkit.Mvvm.Input;
using CsvHelper;
using CsvHelper.Configuration;
using Eremex.AvaloniaUI.Controls.Data;
using Eremex.AvaloniaUI.Controls.Grid;
using Eremex.AvaloniaUI.Controls.TreeList;
using Newtonsoft.Json;
using Command = TallaRen.Vesta.Monitoring.Models.Command;
using CommandIcon = TallaRen.Vesta.Common.UI.Icons.Command;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel : ViewModelBase
{
    #region CollectLogs

    [RelayCommand(CanExecute = nameof(CanCollectLogs))]
    private void CollectLogs()
    {
        // The flag flips before the file check, so the check below sees the new state: a header is
        // only considered when logging has just been switched on.
        IsCollectLogs = !IsCollectLogs;

        // Files downloads in MyDocuments
        string csvPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                "AnalogSignalLogs.csv");

        // The header goes in only when logging turns on and the CSV does not exist yet, so a file
        // gets one header. Example: first enable creates the file with the header; disable then
        // enable again finds the file and writes nothing.
        if (!IsCollectLogs || File.Exists(csvPath)) return;

        // Append mode creates the file when it is missing and never truncates an existing one.
        using (StreamWriter sw = new(csvPath, true, Encoding.UTF8))
        {
            sw.WriteLine(ResManager.CsvHeader);
        }
    }

    /// <summary>
    /// Logging can only be toggled while the monitor is connected and idle (the Connect state).
    /// </summary>
    public bool CanCollectLogs => State == EMonitoringState.Connect;

    #endregion

    #region TurnOn

    /// <summary>
    /// Unlike TurnOff, this acts on the single SelectedElement directly, without ElementAction, and
    /// passes the splash screen service to the element.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanTurnOn))]
    private void TurnOn() =>
        (SelectedElement as ITurnToggle)?.TurnOn(SDK, SplashScreenService);

    /// <summary>
    /// Yields false when nothing is selected or the selection does not implement ITurnToggle.
    /// </summary>
    private bool CanTurnOn() =>
        (SelectedElement as ITurnToggle)?.CanTurnOn() ?? false;

    #endregion

    #region TurnOff

    [RelayCommand(CanExecute = nameof(CanTurnOff))]
    private void TurnOff() =>
        ElementAction(() =>
            (SelectedElement as ITurnToggle)?.TurnOff(SDK));

    private bool CanTurnOff() =>
        (SelectedElement as ITurnToggle)?.CanTurnOff() ?? false;

    public bool VisibleTurnButton
    {
        // The turn button shows only when the selected element can currently be switched in at
        // least one direction.
        get => SelectedElement is ITurnToggle && (CanTurnOn() || CanTurnOff());
    }

    /// <summary>
    /// Built anew on every read. Text and glyph come from DeviceElement for the entry device type;
    /// it shares TurnOnCommand with the exit variant and differs from it only by device type,
    /// description and tag.
    /// </summary>
    private Command StartTestEntryCommandElement => new(
        DeviceElement.GetTurnOnText(EPollerDeviceType.AMC_44Entry),
        ResManager.StartTestEntryDescription,
        DeviceElement.GetTurnOnGlyph(EPollerDeviceType.AMC_44Entry),
        TurnOnCommand,
        [ECommandType.StartTestEntry]);

    private Command StartTestExitCommandElement => new(
        DeviceElement.GetTurnOnText(EPollerDeviceType.AMC_44Exit),
        ResManager.StartTestExitDescription,
        DeviceElement.GetTurnOnGlyph(EPollerDeviceType.AMC_44Exit),
        TurnOnCommand,
        [ECommandType.StartTestExit]);

    /// <summary>
    /// Carries both start-test tags, whereas each start descriptor carries just its own.
    /// </summary>
    public Command StopTestCommandElement => new(ResManager.StopTest, string.Empty,
        CommandIcon.StopTest, TurnOffCommand, [ECommandType.StartTestExit, ECommandType.StartTestEntry]);

    #endregion

    #region Reset

    /// <summary>
    /// Items in the selection that do not implement IReset are skipped by the as-cast; enablement
    /// looks only at the primary SelectedElement.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReset))]
    private void Reset() =>
        ElementAction(() => SelectedElements.ForEach(item => (item as IReset)?.Reset(SDK)));

    public bool CanReset
    {
        get => SelectedElement is IReset;
    }

    public Command ResetCommandElement => new(
        ResManager.ResetCommand,
        ResManager.ResetDescription,
        CommandIcon.Reset,
        ResetCommand,
        []);

    #endregion

    #region ResetAll

    /// <summary>
    /// Goes straight to the SDK with no selection involved; it is enabled whenever the element list
    /// has at least one item.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanResetAll))]
    private void ResetAll() => SDK.ResetAll();

    private bool CanResetAll() =>
        Elements.Any();

    public Command ResetAllCommandElement => new(
        ResManager.ResetAllCommand,
        ResManager.ResetAllDescription,
        CommandIcon.ResetAll,
        ResetAllCommand,
        []);

    #endregion

    #region DelayedStart

    [RelayCommand(CanExecute = nameof(CanDelayedStart))]
    private void DelayedStart() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as IDelayedStartToggle)?.DelayedStart(SDK)));

    private bool CanDelayedStart => (SelectedElement as IDelayedStartToggle)?.CanDelayedStart() ??
                                    false;

    /// <summary>
    /// Shares the DelayedStart tag with DelayedStart, and its descriptor below reuses the
    /// delayed-start description.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSuspendLaunch))]
    private void SuspendLaunch() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as IDelayedStartToggle)?.SuspendLaunch(SDK)));

    private bool CanSuspendLaunch => (SelectedElement as IDelayedStartToggle)?.CanSuspendLaunch() ??
                                     false;

    public Command DelayedStartCommandElement => new(
        ResManager.DelayedStartCommand,
        ResManager.DelayedStartDescription,
        CommandIcon.DelayedStart,
        DelayedStartCommand,
        [ECommandType.DelayedStart]);

    public Command SuspendLaunchCommandElement => new(
        ResManager.SuspendLaunchCommand,
        ResManager.DelayedStartDescription,
        CommandIcon.SuspendLaunch,
        SuspendLaunchCommand,
        [ECommandType.DelayedStart]);

    #endregion

    #region StartWithoutDelay

    [RelayCommand(CanExecute = nameof(CanStartWithoutDelay))]
    private void StartWithoutDelay() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as IStartWithoutDelay)?.StartWithoutDelay(SDK)));

    private bool CanStartWithoutDelay => (SelectedElement as IStartWithoutDelay)?.CanStartWithoutDelay() ??
                                     false;

    public Command StartWithoutDelayCommandElement => new(
        ResManager.StartWithoutDelayCommand,
        ResManager.StartWithoutDelayDescription,
        CommandIcon.StartWithoutDelay,
        StartWithoutDelayCommand,
        []);

    #endregion

    #region CheckDuplicate

    /// <summary>
    /// The splash stays visible until the dialog closes, because HideSplashScreen runs only after
    /// the dialog await returns.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCheckDuplicate))]
    private async Task CheckDuplicate()
    {
        SplashScreenService.ShowSplashScreen();

        // The view model is constructed through Task.Run so its SDK-based constructor runs off the
        // UI thread while the splash is shown.
        var sameAddressViewModel = await Task.Run(() => new SameAddressViewModel(SDK));

        await ActionManager.ExecuteAndResult<SameAddressWindow>(EActionManager.Dialog, new SameAddressWindow
        {
            DataContext = sameAddressViewModel
        });

        SplashScreenService.HideSplashScreen();
    }

    /// <summary>
    /// Available only while connected.
    /// </summary>
    private bool CanCheckDuplicate() => IsConnect;

    #endregion

    #region DisableNotification

    [RelayCommand(CanExecute = nameof(CanDisableNotification))]
    private void DisableNotification() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as IDisableNotification)?.DisableNotification(SDK)));

    private bool CanDisableNotification => SelectedElement is IDisableNotification;

    public Command DisableNotificationCommandElement => new(
        ResManager.DisableNotificationCommand,
        ResManager.DisableNotificationDescription,
        CommandIcon.DisableNotification,
        DisableNotificationCommand,
        []);

    #endregion

    #region SetTime

    [RelayCommand(CanExecute = nameof(CanSetTime))]
    private void SetTime() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as ISetTime)?.SetTime(SDK)));

    public bool CanSetTime => SelectedElement is ISetTime;

    public Command SetTimeCommandElement => new(
        ResManager.SetTimeCommand,
        ResManager.SetTimeDescription,
        CommandIcon.SetTime,
        SetTimeCommand,
        []);

    #endregion

    #region GetVersion

    /// <summary>
    /// Acts on the single SelectedElement only and is marked ECommandKind.Form in its descriptor.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanGetVersion))]
    private void GetVersion() =>
        ElementAction(() =>
            (SelectedElement as IGetVersion)?.GetVersion(SDK, SplashScreenService));

    public bool CanGetVersion => SelectedElement is IGetVersion;

    public Command GetVersionCommandElement => new(
        ResManager.GetVersionCommand,
        ResManager.GetVersionDescription,
        CommandIcon.GetVersion,
        GetVersionCommand,
        [],
        ECommandKind.Form);

    #endregion

    #region GetAnalogSignal

    /// <summary>
    /// Like GetVersion, targets only the primary selection and hands the element the splash screen
    /// service.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanGetAnalogSignal))]
    private void GetAnalogSignal() =>
        ElementAction(() =>
            (SelectedElement as IGetAnalogSignal)?.GetAnalogSignal(SDK, SplashScreenService));

    public bool CanGetAnalogSignal => SelectedElement is IGetAnalogSignal;

    public Command GetAnalogSignalCommandElement => new(
        ResManager.GetAnalogSignal,
        ResManager.GetAnalogSignalDescription,
        CommandIcon.GetAnalogSignal,
        GetAnalogSignalCommand,
        [],
        ECommandKind.Form);

    #endregion
    
    #region StartFireZone

    [RelayCommand(CanExecute = nameof(CanStartFireZone))]
    private void StartFireZone() =>
        ElementAction(() =>
            SelectedElements.ForEach(item =>
                (item as IStartFireZone)?.StartFireZone(SDK)));

    /// <summary>
    /// Both the selection type and the element's own CanStartFireZone must agree; no selection
    /// gives false.
    /// </summary>
    public bool CanStartFireZone => (SelectedElement as IStartFireZone)?.CanStartFireZone() ?? false;

    public Command StartFireZoneCommandElement => new(
        ResManager.StartFireZoneCommand,
        ResManager.StartFireZoneDescription,
        CommandIcon.StartFireZone,
        StartFireZoneCommand,
        []);

    #endregion    

    #region Exit

    /// <summary>
    /// Closes the main window only under the classic desktop lifetime; otherwise the
    /// null-conditional chain makes this a no-op.
    /// </summary>
    [RelayCommand]
    private void Exit() =>
        (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)
        ?.MainWindow?.Close();

    #endregion

    #region About

    [RelayCommand]
    private async Task About()
    {
        // The null-forgiving operator assumes the executing assembly carries a version.
        var aboutViewModel = new AboutViewModel(ResManager.Poller,
            Assembly.GetExecutingAssembly().GetName().Version!.ToString(),
            ResManager.Company, ResManager.CompanyEmail, ResManager.CompanyWeb,
            ResManager.CompanyPhone);

        await ActionManager.ExecuteAndResult<AboutWindow>(EActionManager.Dialog, new AboutWindow
        {
            DataContext = aboutViewModel
        });
    }

    #endregion

    #region WindowClosing

    [RelayCommand]
    private void WindowClosing()
    {
        // Settings live next to the executable rather than in a user folder.
        var filePath = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        var option = new Option();
        // Existing settings are read first so fields other than the three set below survive the
        // rewrite; a missing file or a null deserialization starts from a fresh Option.
        if (File.Exists(filePath))
        {
            option = JsonConvert.DeserializeObject<Option>(File.ReadAllText(filePath)) ??
                     new Option();
        }

        // Any theme variant other than Dark, including Default, is stored as "Light".
        option.Theme = SelectedThemeVariant == ThemeVariant.Dark ? "Dark" : "Light";
        option.ShouldCollectDeviceTypesAutomatically = getElementsTypesOnConnection;
        option.ShouldCollectDeviceNamesAutomatically = getElementsNamesOnConnection;
        var content = JsonConvert.SerializeObject(option, Formatting.Indented);
        File.WriteAllText(filePath, content);
    }

    #endregion

    #region Events

    #region ClearEvents

    [RelayCommand(CanExecute = nameof(CanClearEvents))]
    private void ClearEvents()
    {
        // Both the live and the archive lists are emptied, and the selections are reset so they do
        // not refer to removed events.
        Events.Clear();
        ArchiveEvents.Clear();
        SelectedEvent = null;
        SelectedArchiveEvent = null;
    }

    /// <summary>
    /// Enabled while either list still holds an event.
    /// </summary>
    private bool CanClearEvents() => Events.Any() || ArchiveEvents.Any();

    [RelayCommand]
    private void OnCustomNodeFilter(TreeListCustomNodeFilterEventArgs e)
    {
        // Nodes that are not events keep whatever visibility they already have.
        if (e.Node.Content is not Event item) return;

        // The result is ANDed with the incoming e.Visible, so this filter can only hide nodes.
        // Alarm maps to ShowError and Defect to ShowWarning; any other message type is hidden.
        e.Visible = (item.Type switch
        {
            EMessageType.Info => ShowInfo,
            EMessageType.Alarm => ShowError,
            EMessageType.Defect => ShowWarning,
            EMessageType.Command => ShowCommand,
            _ => false
        }) && e.Visible;
    }

    [RelayCommand]
    private static void OnCustomColumnSort(TreeListCustomColumnSortEventArgs? e)
    {
        // Sorting is decided only when both nodes hold events; otherwise Result is left as it
        // came.
        if (e?.Node1?.Content is not Event xItem || e.Node2?.Content is not Event yItem) return;

        // Ascending by Number, and equal numbers give 1, never 0. Example: 3 vs 7 gives -1, 7 vs 3
        // gives 1, 5 vs 5 gives 1.
        e.Result = xItem.Number >= yItem.Number ? 1 : -1;
    }

    #endregion

    #endregion

    #region AutoRequestOptions

    /// <summary>
    /// Handles at most one panel per call, so repeated calls walk through the panels. With both
    /// options on and panels A and B, calls one and two request the types of A and B, calls three
    /// and four their names, and call five does nothing.
    /// </summary>
    private void CollectElementsInfoOnStart()
    {
        if (!IsConnect) return;

        if (getElementsTypesOnConnection)
        {
            var panel = Elements.FirstOrDefault(item => item is PanelElement { IsCollectType: false }) as PanelElement;
            if (panel != null)
            {
                // The flag is set before the request so the next call picks a different panel.
                panel.IsCollectType = true;
                panel.GetDeviceType(SDK);
                // Returning here defers all name requests until every panel has had its type
                // requested.
                return;
            }
        }

        if (getElementsNamesOnConnection)
        {
            var panel = Elements.FirstOrDefault(item => item is PanelElement { IsCollectName: false }) as PanelElement;
            if (panel == null) return;
            panel.IsCollectName = true;
            panel.UpdateName(SDK);
            // After the panel's own name update, the SDK is also asked to update the names of
            // elements at that panel's address.
            SDK.UpdateElementsName(panel.Address);
        }
    }
    [RelayCommand(CanExecute = nameof(CanChangeAutoRequestOptions))]
    private async Task OpenAutoRequestOptions()
    {
        var vm = new AutoRequestOptionsViewModel(getElementsNamesOnConnection, getElementsTypesOnConnection);
        // The tuple comes back as (names, types), the same order as the constructor arguments
        // above.
        var result = await ActionManager.ExecuteAndReturnResult<(bool, bool)>(
            EActionManager.DialogWithResult,
            new AutoRequestOptionsWindow { DataContext = vm });

        getElementsNamesOnConnection = result.Item1;
        getElementsTypesOnConnection = result.Item2;
    }

    /// <summary>
    /// The options can be changed only while disconnected.
    /// </summary>
    public bool CanChangeAutoRequestOptions() => !IsConnect;

    #endregion
}
