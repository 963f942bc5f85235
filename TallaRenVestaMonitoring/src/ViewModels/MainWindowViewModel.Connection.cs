/*
 * Manages the connection lifecycle of the main window view model and polls the SDK while
 * connected. Connect sets IsConnect, and UpdateSdk resets state, starts the timer and opens a
 * serial or TCP SDK session. Disconnect stops the timer, disposes the SDK and clears collections
 * and status. Each timer tick runs Loop, which reads events and monitoring state and refreshes
 * elements and counters, then LoopEvent, which turns live and archive messages into numbered rows
 * for two grids. For serial connections, a background CheckMutex task watches a per-port named
 * lock and cycles disconnect and reconnect on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Media;
using Avalonia.Threading;
using TallaRen.Vesta.Common.Config;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel : ViewModelBase
{
    /// <summary>
    /// Enabled only when CanConnect holds; IsConnect is set before UpdateSdk so the CheckMutex loop
    /// it starts sees true on its first check.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanConnect))]
    private void Connect()
    {
        this.IsConnect = true;
        UpdateSdk();
    }

    private bool CanConnect()
    {
        return this.EConnect switch
        {
            EConnect.RS485    => !string.IsNullOrEmpty(this.ComPort),
            EConnect.Ethernet => !string.IsNullOrEmpty(this.Ip) && this.Port != 0,
            _                 => false
        };
    }

    [RelayCommand]
    private void Disconnect()
    {
        // Setting IsConnect false ends the CheckMutex polling loop at its next check.
        this.IsConnect = false;

        // Live and archive event numbering restarts from 0 on the next connection.
        this.number        = 0;
        this.archiveNumber = 0;

        this.Flags = 0;

        // Stopping the timer first keeps Loop and LoopEvent, which read the SDK and these
        // collections, from running again on a later tick.
        this.timer.Stop();

        SDK.Dispose();
        this.Elements.Clear();
        this.elementsDictionary.Clear();
        // Unlike UpdateSdk, this also clears manyPanelsOneAddress, Flags, the counters and the
        // status text, returning the view to its unconnected state.
        this.manyPanelsOneAddress.Clear();
        this.ClearEvents();
        this.UpdateCounters();
        this.HideElement = false;
        this.MonitoringStatus = UnknownStatus;
        this.MonitoringStatusText = string.Empty;
    }

    /// <summary>
    /// Runs on every connect; it resets numbering, disposes any previous SDK session and clears
    /// elements and events, but keeps Flags and manyPanelsOneAddress.
    /// </summary>
    private void UpdateSdk()
    {
        this.number        = 0;
        this.archiveNumber = 0;
        SDK.Dispose();
        this.Elements.Clear();
        this.elementsDictionary.Clear();
        this.ClearEvents();
        this.HideElement = false;

        // The timer starts before the mode checks, so ticks run even when the status ends up as
        // NoConnectStatus.
        this.timer.Start();

        switch (this.EConnect)
        {
            case EConnect.RS485:
                if (string.IsNullOrEmpty(this.ComPort))
                {
                    this.MonitoringStatus = NoConnectStatus;
                }
                else
                {
                    SDK.Initialize(this.ComPort, (byte)this.Address, new NLogLogger(App.Logger), PanelSdk.DefaultTimeToLive, true);
                }
                // The mutex watch is started for RS485 whether or not a port name was set.
                Task.Run(this.CheckMutex);
                break;

            case EConnect.Ethernet:
                // With neither host nor port, the status becomes NoConnectStatus and the return
                // skips opening a TCP session.
                if (string.IsNullOrEmpty(this.Ip) && this.Port == 0)
                {
                    this.MonitoringStatus = NoConnectStatus;
                    return;
                }
                SDK.InitializeTcp(this.Ip, this.Port, (byte)this.Address, new NLogLogger(App.Logger), PanelSdk.DefaultTimeToLive);
                break;
            default:
                // Any other EConnect value throws, after the timer has already been started.
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Loop runs before LoopEvent on every tick; both act on the SDK session opened in UpdateSdk.
    /// </summary>
    private void TimerOnTick(object? sender, EventArgs e)
    {
        this.Loop();
        this.LoopEvent();
    }

    /// <summary>
    /// чтобы была возможность блокировать кнопки при выполнении
    /// </summary>
    private IEnumerable<Command> Commands
    {
        // A new list is built on each read, so callers get the command element instances current
        // at that moment.
        get
        {
            return new List<Command>
            {
                this.UnblockCommandElement,
                this.BlockCommandElement,
                this.AutoOnCommandElement,
                this.AutoOffCommandElement,
                this.ResetAllCommandElement,
                this.ResetCommandElement,
                this.DisableNotificationCommandElement,
                this.SetTimeCommandElement,
                this.DelayedStartCommandElement,
                this.StartWithoutDelayCommandElement,
                this.StartFireZoneCommandElement,
                this.StartTestEntryCommandElement,
                this.StartTestExitCommandElement,
                this.StopTestCommandElement,
                this.GetVersionCommandElement,
                this.GetAnalogSignalCommandElement,
                this.GetTextForLoadedCommandElement,
                this.GetTextForLoadedConfigurationElement,
                this.StopUpdateTextForLoadedConfigurationElement,
                this.GetDevicesTypeSystemCommandElement,
                this.GetDevicesTypeCommandElement,
                this.StopGetDevicesTypeSystem,
                this.SuspendLaunchCommandElement,
                this.CollectLogsCommandElement,
                this.ExpandAllNodesCommandElement,
                this.CollapseAllNodesCommandElement
            };
        }
    }

    public SilentObservableCollection<Event>        Events           { get; } = [];
    public SilentObservableCollection<Event>        ArchiveEvents    { get; } = [];
    public IGridUpdateService       GridUpdateServiceEvents        { get; }
    public IGridUpdateService       GridUpdateServiceArchiveEvents { get; }

    /// <summary>
    /// Each fill is its status colour when its count is above zero and gray otherwise, e.g.
    /// AlarmCount 0 gives the Gray brush and 3 gives Red.
    /// </summary>
    public SolidColorBrush AlarmCountFill       => this.AlarmCount > 0     ? VestaElement.StatusPriorityDic[EPriority.Red]       : VestaElement.StatusPriorityDic[EPriority.Gray];
    public SolidColorBrush LaunchCountFill      => this.LaunchCount > 0    ? VestaElement.StatusPriorityDic[EPriority.Violet]    : VestaElement.StatusPriorityDic[EPriority.Gray];
    public SolidColorBrush DefectCountFill      => this.DefectCount > 0    ? VestaElement.StatusPriorityDic[EPriority.Yellow]    : VestaElement.StatusPriorityDic[EPriority.Gray];
    public SolidColorBrush DisableCountFill     => this.DisableCount > 0   ? VestaElement.StatusPriorityDic[EPriority.LightBlue] : VestaElement.StatusPriorityDic[EPriority.Gray];
    public SolidColorBrush AutoOffCountFill     => this.AutoOffCount > 0   ? VestaElement.StatusPriorityDic[EPriority.LightBlue] : VestaElement.StatusPriorityDic[EPriority.Gray];
    public SolidColorBrush SuspendCountFill     => this.SuspendLaunchCount > 0 ? VestaElement.StatusPriorityDic[EPriority.Violet] : VestaElement.StatusPriorityDic[EPriority.Gray];

    private void CheckMutex()
    {
        // The mutex name is built from the port name, so every instance watching the same serial
        // port shares one named lock, and instances on different ports do not contend. A mutex name
        // takes no '/', and port names are paths on Linux, so the lock is named from the file name.
        var mutex = new Mutex(false, "LockComPort" + Path.GetFileName(this.ComPort));
        try
        {
            // The loop runs while IsConnect is true; Connect sets it before UpdateSdk starts
            // this task.
            while (this.IsConnect)
            {
                // Success within 100 ms means no other holder; the lock is released at once, so
                // this instance never holds it between polls.
                if (mutex.WaitOne(100))
                {
                    mutex.ReleaseMutex();
                    continue;
                }
                // A failed wait means another holder kept the lock; Invoke is synchronous, so
                // Disconnect has finished and IsConnect is false before this thread blocks on the
                // wait with no timeout.
                Dispatcher.UIThread.Invoke(() => { this.DisconnectCommand.Execute(null); });
                mutex.WaitOne();
                mutex.ReleaseMutex();
                Dispatcher.UIThread.Invoke(() => { this.ConnectCommand.Execute(null); });
                // The lock is released before reconnecting, and this watch ends because the
                // reconnect starts a new one.
                break;
            }
        }
        catch
        {
            // ignored
        }
        // Reached after the loop ends or after an exception is swallowed.
        mutex.Dispose();
    }

    private void Loop()
    {
        // Exceptions are logged and swallowed, so a failing tick does not escape to the timer.
        try
        {
            // SDK events are read into a list once before ReadEvent processes them.
            var events = SDK.GetEvents().ToList();
            this.ReadEvent(events);

            this.State = SDK.GetMonitoringState();

            // Index advances once per tick and wraps at the number of priority colours: with 5
            // entries it runs 0, 1, 2, 3, 4, 0.
            MainWindowViewModel.Index = (MainWindowViewModel.Index + 1) %
                                        VestaElement.StatusPriorityDic.Count;
            this.Elements.ForEachM(item => item.RefreshStatus());

            // Element info is collected only while connected and reading neither names nor types.
            if (this.State.HasFlag(EMonitoringState.Connect) &&
                !this.State.HasFlag(EMonitoringState.ReadText) &&
                !this.State.HasFlag(EMonitoringState.ReadType)
               )
            {
                this.CollectElementsInfoOnStart();
            }
            this.UpdateCounters();
        }
        catch (Exception ex)
        {
            App.Logger.Error(ex, ex.Message + " " + ex.StackTrace);
        }
    }

    private void LoopEvent()
    {
        // Each message finds its element by Id through elementsDictionary, and TryGetValue leaves
        // element null when none matches; Number takes the counter before it increments, so the
        // first message after a connect is 0, and the final ToList fixes the numbering once.
        var newEvents = SDK.GetMessages().ToList().Select(item =>
                            {
                                this.elementsDictionary.TryGetValue(item.Event.Id, out var element);
                                return new Event(item, element)
                                {
                                    Number = this.number++
                                };
                            }).ToList();

        if (newEvents.Any())
        {
            // Begin and EndDataUpdate bracket the batch so the grid handles the whole list as one
            // update; FIFO receives 4000 as its limit.
            this.GridUpdateServiceEvents.BeginDataUpdate();
            this.Events.FIFO(newEvents, 4000);
            this.GridUpdateServiceEvents.EndDataUpdate();
        }

        // Archive rows find their element by a linear search of Elements, null when none matches,
        // and number from their own counter.
        var archiveEvents = SDK.GetArchiveMessages().ToList().Select(item =>
                            {
                                var element = this.Elements.FirstOrDefault(it => it.Id == item.Event.Id);
                                return new Event(item , element)
                                {
                                    Number = this.archiveNumber++
                                };
                            }).ToList();

        if (!archiveEvents.Any())
        {
            return;
        }

        this.GridUpdateServiceArchiveEvents.BeginDataUpdate();
        // Archive rows are appended with no size limit, unlike the live events passed through
        // FIFO.
        this.ArchiveEvents.AddRange(archiveEvents);
        GridUpdateServiceArchiveEvents.EndDataUpdate();
    }
}
