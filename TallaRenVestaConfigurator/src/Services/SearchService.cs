/*
 * Finds devices on a serial port by polling a PanelSdk for panel events, collects them as
 * ReadPanel entries, and then reads their configuration through dialogs. OnSearchDevice takes a
 * per-port mutex and starts SearchPanels on a background task, which fills Panels until it is
 * cancelled or two minutes pass. Each read method and GetAccessKey first cancels that search and
 * awaits its task before opening its own PanelSdk. The mutex is released by CloseMutex or when the
 * read over selected panels ends.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Monitoring.Service;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Event;
using Avalonia.Controls;
using Avalonia.Threading;
using Eremex.AvaloniaUI.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class SearchService : ISearchService
{
    /// <summary>
    /// Path of ReadDoc.xml in the application folder, wrapped in double quotes so it stays one
    /// token in the Arguments strings below even if the path holds spaces.
    /// </summary>
    private static readonly string FileName = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReadDoc.xml") + "\"";

    private IDialogService dialogService;

    public SearchService(IDialogService dialogService)
    {
        this.dialogService = dialogService;
    }
    /// <summary>
    /// Task of the running search; it is null until OnSearchDevice first runs, hence the "??
    /// Task.CompletedTask" before each await on it.
    /// </summary>
    private Task searchPanels;
    private Mutex portMutex;
    /// <summary>
    /// Stops the search loop, either through Cancel, through a read method, or by itself after two
    /// minutes.
    /// </summary>
    private CancellationTokenSource cancelTokenSource;
    /// <summary>
    /// Stops the per-panel loop of the first OnReadConfiguration; Cancel signals it together with
    /// the search token.
    /// </summary>
    private CancellationTokenSource cancelTokenSourceConfig;

    public string ComPort { get; set; }
    /// <summary>
    /// Added to on the UI thread through the dispatcher, although the search itself runs on a pool
    /// thread.
    /// </summary>
    public ObservableCollection<ReadPanel> Panels { get; set; } = new();
    /// <summary>
    /// Re-raises the PropertyChanged of each ReadPanel the search adds.
    /// </summary>
    public event PropertyChangedEventHandler UpdateSearchPanels;

    /// <summary>
    /// The list is cleared even if the release then throws, for example when the calling thread
    /// does not own the mutex; that exception is swallowed.
    /// </summary>
    public void CloseMutex()
    {
        try
        {
            Panels.Clear();
            portMutex?.ReleaseMutex();
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Only Keyboard and Panel entries lead to an SDK query and a dialog; every other mode is
    /// passed over.
    /// </summary>
    public async Task OnReadConfiguration(IRepositoryManager manager, Window window)
    {
        if (cancelTokenSource != null)
        {
            await cancelTokenSource.CancelAsync();
        }

        // A new source on each call means a Cancel aimed at an earlier read does not stop this
        // one.
        cancelTokenSourceConfig = new CancellationTokenSource();
        // Cancelling the search and then waiting for its task ensures only one PanelSdk talks to
        // the port at a time. The wait lasts up to one polling interval of about a second without
        // blocking the calling thread.
        await (searchPanels ?? Task.CompletedTask);
        using var sdk = new PanelSdk();

        sdk.Initialize(ComPort, PanelSdk.DefaultAddress, new NLogLogger(App.Logger), PanelSdk.DefaultTimeToLive);

        // ToList takes a snapshot, so Panels can change during the awaited dialogs without
        // breaking the loop; TakeWhile stops before the next panel once cancellation is requested,
        // while an open dialog still runs to its end.
        foreach (var item in Panels.Where(item => item.IsNeedRead).ToList().TakeWhile(_ => !cancelTokenSourceConfig.IsCancellationRequested))
        {
            switch (item.Mode)
            {
                case EDeviceMode.Keyboard:
                    // SDK calls run through Task.Run to keep the UI thread free; uint.Parse throws
                    // FormatException if SerialNumber is not a decimal number, such as the empty
                    // string given to an event without a serial.
                    var type = await Task.Run(() => sdk.GetDeviceType(uint.Parse(item.SerialNumber), cancelTokenSourceConfig.Token));
                    // If cancellation arrived during the query, the result is dropped and no
                    // window opens.
                    if (!cancelTokenSourceConfig.IsCancellationRequested)
                    {
                        var viewKeyboardModel = new KeyboardListViewModel(type, item.SerialNumber, manager);
                        var keyboardWindow = new KeyboardListWindow { DataContext = viewKeyboardModel, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                        await keyboardWindow.ShowDialog(window);
                    }
                    break;
                case EDeviceMode.Panel:
                    List<(uint serial, byte deviceType)> devicesPointSerials = await Task.Run(() => sdk.GetDeviceSerials(uint.Parse(item.SerialNumber), cancelTokenSourceConfig.Token).ToList());
                    // An empty serial list shows a message box instead of the device window; the
                    // button the user picks is not used.
                    if (devicesPointSerials.Count > 0)
                    {
                        if (!cancelTokenSourceConfig.IsCancellationRequested)
                        {
                            var viewModel = new DeviceListViewModel(devicesPointSerials, item.SerialNumber, manager, item.UseExDevices);
                            var deviceWindow = new DeviceListWindow { DataContext = viewModel, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                            await deviceWindow.ShowDialog(window);
                        }
                    }
                    else
                    {
                        await MxMessageBox.ShowAsync(null, string.Format(ResManager.DevicesNotFound, item.Type, item.SerialNumber), ResManager.DevicesNotFoundCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    }
                    break;
                // The remaining modes have no read action in this method.
                case EDeviceMode.HostMemory:
                    break;
                case EDeviceMode.KeyboardMemory:
                    break;
                case EDeviceMode.Terminal:
                    break;
                case EDeviceMode.Firmware:
                    break;
                case EDeviceMode.TerminalMemory:
                    break;
                case EDeviceMode.Documentation:
                    break;
                case EDeviceMode.Config:
                    break;
                case EDeviceMode.PoointConfig:
                    break;
            }
        }
    }

    /// <summary>
    /// Builds one WriteElement per selected panel, or a single default one, hands them to a
    /// progress dialog, and releases the port mutex when the dialog closes.
    /// </summary>
    public async Task OnReadConfiguration(IRepositoryManager manager, List<ReadPanel> selectedPanels, Window window)
    {
        if (cancelTokenSource != null)
        {
            await cancelTokenSource.CancelAsync();
        }

        await (searchPanels ?? Task.CompletedTask);
        var readProgress = new ReadProgressViewModel(manager, dialogService);
        if (selectedPanels.Count == 0)
        {
            // With no selection, one element carries only the port and file, e.g. ComPort "COM3"
            // gives "/COM3 " followed by the quoted file path.
            readProgress.WriteElements.Add(new WriteElement
            {
                Name = ResManager.Config,
                Arguments = "/" + ComPort + " " + FileName,
                Mode = EDeviceMode.Panel
            });
        }
        else
        {
            // OrderBy is stable, so panels of equal Mode keep their list order; each serial adds
            // its own switch, e.g. "/COM3 /1234 /F " and the quoted path.
            selectedPanels.OrderBy(item => item.Mode).ForEach(item =>
            {
                readProgress.WriteElements.Add(new WriteElement
                {
                    Name = ResManager.Config + " " + item.Type,
                    Arguments = $"/{ComPort} /{item.SerialNumber} /F {FileName}",
                    Mode = item.Mode
                });
            });
        }

        var progressWindow = new ProgressWindow
        {
            Title = ResManager.ReadProgressDevice,
            DataContext = readProgress,
            WindowStartupLocation = WindowStartupLocation.CenterScreen
        };

        await dialogService.ShowDialog(progressWindow, window);
        portMutex.ReleaseMutex();
    }

    public Task OnSearchDevice(bool onlyPanel)
    {
        // The mutex is named per port, so every process that creates the same name for the same
        // port waits on one lock. It is acquired here and released in CloseMutex or after the
        // progress dialog; a mutex is owned by the thread that acquired it, so releasing from
        // another thread throws. A mutex name takes no '/', so a port path (/dev/ttyS0) gives its
        // file name.
        portMutex = new Mutex(false, "LockComPort" + Path.GetFileName(ComPort));
        // Blocks the calling thread until no other holder of this port's mutex remains.
        portMutex.WaitOne();
        cancelTokenSource = new CancellationTokenSource();
        cancelTokenSource.CancelAfter(TimeSpan.FromMinutes(2));
        // The same task is stored and returned, so callers and the read methods can await the end
        // of the search.
        searchPanels = Task.Run(() => SearchPanels(onlyPanel));
        return searchPanels;
    }

    /// <summary>
    /// Both sources may still be null if nothing has started, hence the null-conditional calls.
    /// </summary>
    public void Cancel()
    {
        cancelTokenSource?.Cancel();
        cancelTokenSourceConfig?.Cancel();
    }

    /// <summary>
    /// Waits for the search to stop like the read methods do, then asks the device for its key over
    /// a new SDK instance.
    /// </summary>
    public async Task<string> GetAccessKey(string serial)
    {
        if (cancelTokenSource != null)
        {
            await cancelTokenSource.CancelAsync();
        }

        await (searchPanels ?? Task.CompletedTask);
        var sdk = new PanelSdk();
        // The await sits inside the using block, so the SDK is disposed only after the key has
        // been read.
        using (sdk)
        {
            sdk.Initialize(ComPort, PanelSdk.DefaultAddress, new NLogLogger(App.Logger), PanelSdk.DefaultTimeToLive);

            // Convert.ToInt32 throws OverflowException for serials above int.MaxValue and
            // FormatException for non-numeric text.
            return await Task.Run(() => sdk.GetAccessKey((uint)Convert.ToInt32(serial)));
        }
    }

    /// <summary>
    /// Runs on a pool thread and polls the SDK for events once a second, adding each newly seen
    /// serial to Panels.
    /// </summary>
    private void SearchPanels(bool onlyPanel)
    {
        using var sdk = new PanelSdk();

        sdk.Initialize(ComPort, PanelSdk.DefaultAddress, new NLogLogger(App.Logger), PanelSdk.DefaultTimeToLive);
        var panelInfo = DeviceInfoHelper.DeviceInfos[EDeviceType.Panel];
        var keyboardInfo = DeviceInfoHelper.DeviceInfos[EDeviceType.PIN];
        try
        {
            // The token is checked only between polls, so stopping takes up to one sleep plus one
            // GetEvents call.
            while (!cancelTokenSource.IsCancellationRequested)
            {
                sdk.GetEvents().ForEach(item =>
                {
                    switch (item.Item1)
                    {
                        case EEventType.Panel:
                            var ev = item.Item2 as PanelEvent;
                            // Serials already present in Panels are skipped, so repeated Panel
                            // events produce no duplicates.
                            if (Panels.FirstOrDefault(it => ev != null && it.SerialNumber == ev.Serial.ToString()) == null)
                            {
                                // Invoke blocks this thread until the UI thread has added the
                                // entry.
                                Dispatcher.UIThread.Invoke(() =>
                                {
                                    // In panel-only mode, serials below the panel minimum are
                                    // dropped; otherwise every serial is kept and classified by
                                    // range.
                                    if (onlyPanel)
                                    {
                                        if (ev?.Serial >= panelInfo.MinSerialNumber)
                                        {
                                            var readPanel = new ReadPanel { SerialNumber = ev.Serial.ToString(), Type = ResManager.Panel, Mode = EDeviceMode.Panel };
                                            readPanel.PropertyChanged += (sender, e) =>
                                            {
                                                UpdateSearchPanels.Invoke(sender, e);
                                            };
                                            Panels.Add(readPanel);
                                        }
                                    }
                                    else
                                    {
                                        var readPanel = new ReadPanel
                                        {
                                            SerialNumber = ev?.Serial.ToString() ?? string.Empty,
                                            Type = GetTypeBySerial(ev?.Serial, panelInfo, keyboardInfo),
                                            Mode = GetModeBySerial(ev?.Serial, panelInfo, keyboardInfo)
                                        };
                                        readPanel.PropertyChanged += (sender, e) =>
                                        {
                                            UpdateSearchPanels.Invoke(sender, e);
                                        };
                                        Panels.Add(readPanel);
                                    }
                                });
                            }

                            break;
                        case EEventType.NoConnect:
                        case EEventType.Device:
                        case EEventType.Zone:
                        case EEventType.AnalogSignal:
                        case EEventType.Flags:
                            break;
                        default:
                            // An unknown event type throws; like any other exception here, it is
                            // caught below and ends the search silently.
                            throw new ArgumentOutOfRangeException();
                    }
                });
                Thread.Sleep(1000);
            }
        }
        catch
        {
           // ignored
        }
    }

    /// <summary>
    /// Ranges are tested from the top down. With, for example, panel min 1000, panel max 5000 and
    /// keyboard min 100: 6000 gives POOSPIName, 2000 Panel, 500 Keyboard and 50 ICMBName. A null
    /// serial fails every lifted comparison and falls to ICMBName.
    /// </summary>
    public static string GetTypeBySerial(uint? serial, Common.Interfaces.IDeviceInfo panelInfo, Common.Interfaces.IDeviceInfo keyboardInfo)
    {
        if (serial >= panelInfo.MaxSerialNumber)
        {
            return ResManager.POOSPIName;
        }

        if (serial >= panelInfo.MinSerialNumber)
        {
            return ResManager.Panel;
        }

        return serial >= keyboardInfo.MinSerialNumber ? ResManager.Keyboard : ResManager.ICMBName;
    }

    /// <summary>
    /// Uses the same thresholds as GetTypeBySerial, so a ReadPanel's Type and Mode agree, e.g. 6000
    /// gives RSR and a null serial gives ICMBMemory.
    /// </summary>
    public static EDeviceMode GetModeBySerial(uint? serial, Common.Interfaces.IDeviceInfo panelInfo, Common.Interfaces.IDeviceInfo keyboardInfo)
    {
        if (serial >= panelInfo.MaxSerialNumber)
        {
            return EDeviceMode.RSR;
        }

        if (serial >= panelInfo.MinSerialNumber)
        {
            return EDeviceMode.Panel;
        }

        return serial >= keyboardInfo.MinSerialNumber ? EDeviceMode.Keyboard : EDeviceMode.ICMBMemory;
    }
}
