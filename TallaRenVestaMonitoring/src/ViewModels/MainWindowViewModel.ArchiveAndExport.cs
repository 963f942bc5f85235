/*
 * Implements the main window's commands for unselecting, collecting and exporting archive events,
 * collecting device types, saving reports and filters, and their CanExecute guards. The three
 * export commands share one pattern: take the main window from the desktop lifetime, ask for a
 * save path, delete any existing file, write, and on any exception log it and show a failure
 * message. Event collection and device-type collection are toggles: one call starts work through
 * the SDK and copies the SDK's monitoring state into State, the next call stops it and clears the
 * flag. Guards read State, IsConnect, the selected panel's serial and the element and event lists,
 * and the collection-changed handlers re-raise CanExecute for commands that depend on those lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CsvHelper;
using Eremex.AvaloniaUI.Controls;
using Newtonsoft.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.UI;
using Icons = TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Managers;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.Monitoring.Views;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using EMonitoringState = TallaRen.Vesta.VestaSdk.Elements.State.EMonitoringState;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel: ViewModelBase
{
    /// <summary>
    /// Clears both the live and the archive selection, though the guard looks only at
    /// SelectedEvent, so the command is disabled while only an archive event is selected.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanUnselect))]
    private void OnUnselect()
    {
        SelectedEvent        = null;
        SelectedArchiveEvent = null;
    }

    private bool CanUnselect() => SelectedEvent != null;
    
    /// <summary>
    /// Button caption and glyph below flip with IsCollectEvent, so the same button reads as start
    /// or stop for the collection toggle.
    /// </summary>
    public string CollectEventContent => IsCollectEvent ? ResManager.StopCollectEvents : ResManager.CollectEvents;

    public Avalonia.Media.IImage CollectEventsGlyph =>
        IsCollectEvent ? Icons.Command.StopCollectEvents : Icons.Command.CollectEvents;
    
    [RelayCommand(CanExecute = nameof(CanExportArchiveEvents))]
    private async Task OnExportArchiveEvents()
    {
        // Without a classic desktop lifetime there is no window to host the picker, so the command
        // silently does nothing.
        var parent = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        if(parent == null)
            return;

        var storageProvider = parent.StorageProvider;
        
        var options = new FilePickerSaveOptions
        {
            Title = "Save to CSV",
            FileTypeChoices = [new FilePickerFileType("CSV files(*.csv)") { Patterns = ["*.csv"] }],
        };

        // A null result means the operator cancelled the dialog.
        var file = await storageProvider.SaveFilePickerAsync(options);
        if(file is null)
            return;

        var path = file.Path.LocalPath;
        
        try
        {
            // The file is deleted first because FileMode.OpenOrCreate does not truncate; writing a
            // shorter CSV over an existing file would leave its old tail behind. Deletion and
            // export share one try block, so a locked or unwritable target is logged and reported
            // to the operator instead of crashing the command.
            if(File.Exists(path))
                File.Delete(path);
            
            await using var fs     = new FileStream(path, FileMode.OpenOrCreate);
            await using var writer = new StreamWriter(fs, Encoding.UTF8);
            // CurrentCulture sets the delimiter and number formats, so the file matches the
            // operator's locale; the false argument lets the CsvWriter dispose the StreamWriter,
            // and the await using declarations dispose in reverse order, flushing csv, then
            // writer, then stream.
            await using var csv    = new CsvWriter(writer, CultureInfo.CurrentCulture, false);

            // EventMap fixes which event members become columns and in what order.
            csv.Context.RegisterClassMap<EventMap>();
            
            await csv.WriteRecordsAsync(ArchiveEvents);
        }
        catch(Exception exc)
        {
            App.Logger.Error($"{exc.Message}{Environment.NewLine}{exc.StackTrace}");
            await Ask.FailedAsync($"Не удалось сохранить архив: {exc.Message}");
        }
    }

    /// <summary>
    /// Export is offered only when the archive list holds at least one event.
    /// </summary>
    private bool CanExportArchiveEvents() => ArchiveEvents.Any();
    
    [RelayCommand(CanExecute = nameof(CanCollectEvents))]
    private async Task CollectEvents()
    {
        // A second press while collecting stops the SDK load instead of starting another one.
        if(IsCollectEvent)
        {
            SDK.StopLoadEvent();
            IsCollectEvent = false;
        }
        else
        {
            // The dialog edits the shared collectEvent settings object, so the last count or date
            // chosen is shown again on the next run.
            var result = await ActionManager.ExecuteAndResult(EActionManager.Dialog, new CollectEventWindow
            {
                DataContext = collectEvent
            });

            // A false result means the dialog was cancelled, and the current archive list is left
            // untouched.
            if(!result)
                return;
            
            // Cleared before starting so events from a new collection are not mixed with those of
            // an earlier run.
            ArchiveEvents.Clear();
            
            // Collection is bounded either by a number of events or by a start date; DateTime.Date
            // drops the time part, so a pick of 14:30 loads from midnight of that day.
            if(collectEvent.IsCollectCount)
                SDK.StartLoadEvent(SelectedElement!.Address, collectEvent.Count);
            else
                SDK.StartLoadEvent(SelectedElement!.Address, collectEvent.DateTime.Date);

            // The flag follows the SDK's state, taken at once after the SDK call (so if
            // StartLoadEvent throws the command stays in its start state): a collection that ends
            // before the next tick still changes State back to Connect, which clears the flag.
            State = SDK.GetMonitoringState();
        }
    }

    private bool CanCollectEvents()
    {
        // Collecting can always be stopped once started, whatever is selected; starting needs a
        // running monitor and a panel whose serial parses to at least 10300000. Convert.ToInt32
        // throws on a non-numeric serial and returns 0 for null, which disables the command.
        if(IsCollectEvent)
            return true;
        // Example: State Connect with a panel whose serial is "10300000" enables the command;
        // "10299999" disables it.
        if(State == EMonitoringState.Connect)
            if(SelectedElement is PanelElement panelElement)
                return Convert.ToInt32(panelElement.Serial) >= 10300000;

        return false;
    }

    [RelayCommand(CanExecute = nameof(CanSaveDeviceStatesReport))]
    private async Task SaveDeviceStatesReport()
    {
        var parent = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        if(parent == null)
            return;

        var storageProvider = parent.StorageProvider;
        
        // The timestamp uses hyphens rather than colons for the time, keeping the suggested name
        // valid on Windows.
        var options = new FilePickerSaveOptions
        {
            Title = "Save to XLSX",
            SuggestedFileName = $"Отчет по статусам_{DateTime.Now.ToString("dd.MM.yyyy_HH-mm-ss")}.xlsx",
            FileTypeChoices   = [new FilePickerFileType("XLSX files(*.xlsx)") { Patterns = ["*.xlsx"] }],
        };

        var file = await storageProvider.SaveFilePickerAsync(options);
        if(file is null)
            return;

        var path = file.Path.LocalPath;
        
        try
        {
            if(File.Exists(path))
                File.Delete(path);
            
            // The grid writes its own contents to the chosen path, so the report mirrors what the
            // device-state grid holds.
            GridUpdateServiceElements.ExportToFile(path);
        }
        catch(Exception exc)
        {
            App.Logger.Error($"{exc.Message}{Environment.NewLine}{exc.StackTrace}");
            await Ask.FailedAsync($"Не удалось сохранить отчёт: {exc.Message}");
        }
    }
    
    private bool CanSaveDeviceStatesReport()
    {
        // Both the connection flag and the monitoring state must be Connect; either alone does not
        // enable the report.
        if(IsConnect is false)
            return false;

        if(State != EMonitoringState.Connect)
            return false;
        
        return true;
    }
    
    [RelayCommand(CanExecute = nameof(CanCollectDeviceType))]
    private void CollectDeviceType()
    {
        // Same toggle shape as event collection: stop and clear the flag when running, otherwise
        // start through the selected element.
        if(IsCollectDeviceType)
        {
            SDK.StopLoadDeviceType();
            IsCollectDeviceType = false;
        }
        else
        {
            (SelectedElement as IGetDeviceType)?.GetDeviceType(SDK);
            State = SDK.GetMonitoringState();
        }
    }

    private bool CanCollectDeviceType()
    {
        // Stopping stays possible whatever the state, as long as the selection still supports
        // device-type collection; starting needs State Connect.
        return IsCollectDeviceTypeEnable && (IsCollectDeviceType || State == EMonitoringState.Connect);
    }

    public bool VisibleCollectDeviceType => IsCollectDeviceType is false && IsCollectDeviceTypeEnable;
    
    /// <summary>
    /// Non-panel IGetDeviceType elements always qualify; a panel qualifies unless its serial falls
    /// in the range 10200000 up to but not including 10300000, so "10250000" is excluded while
    /// "10199999" and "10350000" are allowed.
    /// </summary>
    private bool IsCollectDeviceTypeEnable =>
        SelectedElement is IGetDeviceType &&
        (!(SelectedElement is PanelElement) ||
        Convert.ToInt32(SelectedElement.Serial) < 10200000 ||
        Convert.ToInt32(SelectedElement.Serial) >= 10300000);
    
    /// <summary>
    /// These properties build a new Command on every read; all three drive the same
    /// CollectDeviceTypeCommand and differ only in caption, icon and the command-type list.
    /// </summary>
    private Command GetDevicesTypeSystemCommandElement => new(
        ResManager.GetDevicesTypeSystem,
        ResManager.GetDevicesTypeSystemDescription,
        Icons.Command.GetDevicesTypeSystem,
        CollectDeviceTypeCommand,
        [ECommandType.GetDeviceTypeSystem],
        ECommandKind.System);
    
    private Command GetDevicesTypeCommandElement => new(
        ResManager.GetDeviceType,
        ResManager.GetDeviceTypeDescription,
        Icons.Command.GetDevicesType,
        CollectDeviceTypeCommand,
        [],
        ECommandKind.System);
    
    public Command StopGetDevicesTypeSystem => new(
        ResManager.StopGetDevicesTypeSystem,
        ResManager.GetDevicesTypeSystemDescription,
        Icons.Command.StopGetDevicesTypeSystem,
        CollectDeviceTypeCommand,
        [ECommandType.GetDeviceTypeSystem],
        ECommandKind.System);
    
    private bool CanExportFilter()
    {
        // A filter is exportable only when some element is marked Hide, because those elements are
        // what the filter stores.
        return Elements.Any(item => item.Hide);
    }
    
    [RelayCommand(CanExecute = nameof(CanExportFilter))]
    private async Task OnExportFilter()
    {
        var parent = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow;
        if(parent == null)
            return;

        var result = await MxMessageBox.ShowAsync(parent, ResManager.AreYouSure, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        if(result != MessageBoxResult.Yes)
            return;
        
        var saveText = false;
        
        // The descriptions question is asked only when some element carries TextForLoaded;
        // otherwise saveText stays false and no texts are written.
        if(Elements.Any(item => string.IsNullOrEmpty(item.TextForLoaded) is false))
        {
            var saveDescriptionsAnswer = await MxMessageBox.ShowAsync(parent, ResManager.IsSaveDescriptions, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            saveText = saveDescriptionsAnswer == MessageBoxResult.Yes;
        }
 
        var storageProvider = parent.StorageProvider;
        
        var options = new FilePickerSaveOptions
        {
            Title = "Сохранение файла шаблона фильтра Melradex Vesta",
            FileTypeChoices = [new FilePickerFileType("Файл шаблона фильтра Melradex Vesta(*.pol)") { Patterns = ["*.pol"] }],
        };

        var file = await storageProvider.SaveFilePickerAsync(options);
        if(file is null)
            return;


        var path = file.Path.LocalPath;
        
        try
        {
            if(File.Exists(path))
                File.Delete(path);
        
            // Creating the StreamWriter with a path overwrites the file, so the earlier delete only
            // clears out any old content. A locked or unwritable target is logged and reported to
            // the operator instead of crashing the command.
            await using var writer = new StreamWriter(path);
        
            // Ids of Hide elements are saved as VisibleNodes, so the filter lists the nodes the
            // operator marked.
            var filter = new Filter
            {
                VisibleNodes = Elements.Where(item => item.Hide).Select(item => item.Id).ToList(),
            };

            if(saveText)
            {
                // Each entry is an (Id, TextForLoaded) value tuple, which Newtonsoft serializes
                // with Item1 and Item2 property names.
                filter.VisibleNodesForLoaded = Elements.Where(item => string.IsNullOrEmpty(item.TextForLoaded) is false)
                    .Select(item => (item.Id, item.TextForLoaded)).ToList();
            }
        
            await writer.WriteAsync(JsonConvert.SerializeObject(filter));
        }
        catch(Exception exc)
        {
            App.Logger.Error($"{exc.Message}{Environment.NewLine}{exc.StackTrace}");
            await Ask.FailedAsync($"Не удалось сохранить фильтр: {exc.Message}");
        }
    }

    private bool CanImportFilter()
    {
        // Import is allowed only while connected and while MonitoringStatus equals ConnectStatus.
        return IsConnect && MonitoringStatus == ConnectStatus;
    }

    [RelayCommand]
    private async Task SystemsStates()
    {
        var viewModel = new SystemsStatesViewModel();
        // The dialog result is ignored; the window is informational.
        await ActionManager.ExecuteAndResult(EActionManager.Dialog, new SystemsStatesWindow{DataContext = viewModel});
    }
    
    [RelayCommand]
    private async Task CommandsDescription()
    {
        // The dialog receives the current Commands collection to describe.
        var viewModel = new CommandsDescriptionViewModel(Commands);
        await ActionManager.ExecuteAndResult(EActionManager.Dialog, new CommandsDescriptionWindow{DataContext = viewModel});
    }

    [RelayCommand]
    private void UpdateComports()
    {
        // Clearing first means ports that have disappeared from the system drop out of the list.
        ComPorts.Clear();
        ComPorts.AddRange(SerialPort.GetPortNames().ToList());
    }
    
    internal void UpdateHideParent()
    {
        // When no parent is found, nothing is changed; otherwise the parent is marked Hide along
        // with the selection.
        elementsDictionary.TryGetValue(SelectedElement?.ParentId ?? string.Empty, out var parentVestaElement);
        if(parentVestaElement != null)
            parentVestaElement.Hide = true;
    }

    internal void CheckChildren()
    {
        // A selected panel becomes Hide when any of its direct children is Hide, so the panel is
        // included when the filter is exported.
        if(SelectedElement is PanelElement && Elements.Any(item => item.ParentId == SelectedElement.Id && item.Hide))
            SelectedElement.Hide = true;
    }
    
    private void Elements_OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // These commands' guards read the element list, so their CanExecute is re-evaluated
        // whenever items are added, removed or replaced.
        ResetAllCommand.NotifyCanExecuteChanged();
        HideCommand.NotifyCanExecuteChanged();
        ClearSelectionsCommand.NotifyCanExecuteChanged();
        ExportFilterCommand.NotifyCanExecuteChanged();
    }
    private void Events_OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Clearing and archive export depend on whether the event lists have items, so their
        // buttons are refreshed on every change.
        ClearEventsCommand.NotifyCanExecuteChanged();
        ExportArchiveEventsCommand.NotifyCanExecuteChanged();
    }
}
