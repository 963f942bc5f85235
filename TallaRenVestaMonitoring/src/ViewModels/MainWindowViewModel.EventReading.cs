/*
 * Applies batches of monitoring events to the view model's element tree and backs the toolbar
 * commands that act on that tree. ReadEvent splits a batch by event type. For each panel, device
 * or zone event it either creates an element or updates the existing one, found by a string key in
 * elementsDictionary. New elements are added both to that lookup and to the Elements collection.
 * Analog-signal events build the same keys as device events, so a device can first appear through
 * its signals and get its state, flag, serial and type from a later device event. ElementAction
 * runs operator actions on a background task behind the splash screen, and the remaining members
 * drive the hide, expand and collapse commands and the state counters.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Managers;
using Icons = TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using Avalonia.Media;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TallaRen.Vesta.Monitoring.ViewModels
{
    internal sealed partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// GroupBy yields groups in the order their type first appears in the batch, and each group
        /// keeps the batch order of its events, so a later event for the same element overwrites
        /// what an earlier one set. An event type with no case below throws
        /// ArgumentOutOfRangeException from inside the loop.
        /// </summary>
        private void ReadEvent(IEnumerable<(EEventType Type, TallaRen.Vesta.VestaSdk.Event.Event Event)> eventList)
        {
            eventList.GroupBy(item => item.Type).ForEachM(item =>
            {
                // Declared outside the switch but assigned only in the AnalogSignal case, where it
                // gathers the events that are passed on for log collection.
                List<AnalogSignalEvent>? analogSignalEvents;
                switch (item.Key)
                {
                    // A NoConnect event wipes the tree, the lookup and the event log and shows hidden
                    // elements again. The return only ends this group, so groups that come later
                    // in the same batch still run against the emptied collections.
                    case EEventType.NoConnect:
                        Elements.Clear();
                        elementsDictionary.Clear();
                        Events.Clear();
                        HideElement = false;
                        return;
                    case EEventType.Flags:
                        // Each FlagEvent overwrites Flags, so only the last one in the group takes
                        // effect, and OfType skips any event of another class.
                        foreach (var flagEvent in item.Select(pair => pair.Event).OfType<FlagEvent>())
                        {
                            Flags = flagEvent.Flags;
                        }
                        break;
                    case EEventType.Panel:
                        // The as-cast gives null for any event in the group that is not a
                        // PanelEvent, and the null check below skips those.
                        item.Select(pair => pair.Event as PanelEvent).ForEachM(panelEvent =>
                        {
                            if (panelEvent is null) return;
                            // Panels are keyed by address alone, so address 2 gives "Panel2", and
                            // two physical panels reporting the same address share one element.
                            var panelKey = $"Panel{panelEvent.Address}";
                            VestaElement element;
                            // TryGetValue leaves element null when the key is missing, and the
                            // null test below depends on that to choose between creating and
                            // updating.
                            elementsDictionary.TryGetValue(panelKey, out element);
                            if (element is null)
                            {
                                var panel = new PanelElement(panelEvent.Address)
                                {
                                    Serial = panelEvent.Serial.ToString(),
                                    AlarmCount = panelEvent.AlarmCount,
                                    DefectCount = panelEvent.DefectCount,
                                    BlockedCount = panelEvent.BlockedCount,
                                    PowerOn = panelEvent.PowerOnNew,
                                    TextForLoaded = panelEvent.TextForLoaded,
                                    State = panelEvent.NewStates
                                };
                                // The panel is registered in the lookup as well as in Elements so
                                // that later events for the same key find it instead of adding a
                                // duplicate.
                                elementsDictionary[panelKey] = panel;
                                Elements.Add(panel);
                                return;
                            }
                            // In this code the "Panel" key prefix is only stored with PanelElement
                            // objects, which is what this cast depends on.
                            var knownPanel = (PanelElement)element;
                            // A different serial at a known address means another panel answered
                            // on it. A stored serial of "0" is simply replaced. Any other stored
                            // serial first adds both the old and the new serial to the address's
                            // entry in manyPanelsOneAddress. Example: stored "101" and an event
                            // with 202 at address 5 append "101" and "202" to the list for address
                            // 5.
                            if (knownPanel.Serial != panelEvent.Serial.ToString())
                            {
                                if (knownPanel.Serial != "0")
                                {
                                    if (!manyPanelsOneAddress.TryGetValue(panelEvent.Address, out var panelSerials))
                                    {
                                        panelSerials = [];
                                    }
                                    panelSerials.Add(knownPanel.Serial);
                                    panelSerials.Add(panelEvent.Serial.ToString());
                                    manyPanelsOneAddress[panelEvent.Address] = panelSerials;
                                }
                                knownPanel.Serial = panelEvent.Serial.ToString();
                            }
                            // The state, the three counts and the power flag always follow the
                            // latest event. TextForLoaded is set only while it is still empty and
                            // the event carries non-empty text.
                            knownPanel.State = panelEvent.NewStates;
                            knownPanel.AlarmCount = panelEvent.AlarmCount;
                            knownPanel.DefectCount = panelEvent.DefectCount;
                            knownPanel.BlockedCount = panelEvent.BlockedCount;
                            knownPanel.PowerOn = panelEvent.PowerOnNew;
                            if (string.IsNullOrEmpty(knownPanel.TextForLoaded) && !string.IsNullOrEmpty(panelEvent.TextForLoaded))
                                knownPanel.TextForLoaded = panelEvent.TextForLoaded;
                            return;
                        });
                        break;
                    case EEventType.Device:
                        item.Select(pair => pair.Event as DeviceEvent).ForEachM(deviceEvent =>
                        {
                            if (deviceEvent is null) return;
                            // Devices are keyed by panel and device address, so panel 3 and device
                            // 12 give "Device3.12". The AnalogSignal case builds the same key and
                            // so reaches the same element.
                            var deviceKey = $"Device{deviceEvent.PanelAddress}.{deviceEvent.DeviceAddress}";
                            VestaElement element;
                            elementsDictionary.TryGetValue(deviceKey, out element);
                            if (element is null)
                            {
                                // The serial is formatted as eight zero-padded digits, for example
                                // 4521 becomes "00004521", and a null serial becomes an empty
                                // string.
                                var device = new DeviceElement(deviceEvent.PanelAddress, deviceEvent.DeviceAddress)
                                {
                                    State = deviceEvent.NewState,
                                    Flag = deviceEvent.NewFlag,
                                    TextForLoaded = deviceEvent.TextForLoaded,
                                    Serial = deviceEvent.Serial == null ? string.Empty : deviceEvent.Serial.Value.ToString("00000000"),
                                    DeviceType = deviceEvent.DeviceType
                                };
                                Elements.Add(device);
                                elementsDictionary[deviceKey] = device;
                                return;
                            }
                            var knownDevice = (DeviceElement)element;
                            // State, flag and device type are overwritten on every event. The
                            // serial is filled in only while it is still empty, and the loaded
                            // text is replaced only by non-empty text that differs from it.
                            knownDevice.State = deviceEvent.NewState;
                            knownDevice.Flag = deviceEvent.NewFlag;
                            if (deviceEvent.Serial != null && string.IsNullOrEmpty(knownDevice.Serial))
                                knownDevice.Serial = deviceEvent.Serial.Value.ToString("00000000");
                            knownDevice.DeviceType = deviceEvent.DeviceType;
                            if (!string.IsNullOrEmpty(deviceEvent.TextForLoaded) && knownDevice.TextForLoaded != deviceEvent.TextForLoaded)
                                knownDevice.TextForLoaded = deviceEvent.TextForLoaded;
                            
                            // The selected element's button states depend on its state and type,
                            // so they are raised again after every device update while a device is
                            // selected. The check is on the selection's type, not on whether it is
                            // this device.
                            if (SelectedElement is not DeviceElement)
                                return;
                            OnPropertyChanged(nameof(CanUnblock));
                            OnPropertyChanged(nameof(CanBlock));
                            UnblockCommand.NotifyCanExecuteChanged();
                            BlockCommand.NotifyCanExecuteChanged();
                            OnPropertyChanged(nameof(VisibleTurnButton));
                            TurnOnCommand.NotifyCanExecuteChanged();
                            TurnOffCommand.NotifyCanExecuteChanged();
                        });
                        break;
                    case EEventType.Zone:
                        item.Select(pair => pair.Event as ZoneEvent).ForEachM(zoneEvent =>
                        {
                            if (zoneEvent is null) return;
                            // Zones use the same panel-and-address key pattern as devices with a
                            // "Zone" prefix, for example "Zone1.4". The prefix keeps a zone and a
                            // device with equal addresses apart.
                            var zoneKey = $"Zone{zoneEvent.PanelAddress}.{zoneEvent.ZoneAddress}";
                            VestaElement element;
                            elementsDictionary.TryGetValue(zoneKey, out element);
                            if (element is null)
                            {
                                var newZone = new ZoneElement(zoneEvent.PanelAddress, zoneEvent.ZoneAddress)
                                {
                                    State = zoneEvent.NewState,
                                    IsDefect = zoneEvent.IsDefect,
                                    TextForLoaded = zoneEvent.TextForLoaded
                                };
                                Elements.Add(newZone);
                                elementsDictionary[zoneKey] = newZone;
                                return;
                            }
                            var zone = (ZoneElement)element;
                            zone.State = zoneEvent.NewState;
                            zone.IsDefect = zoneEvent.IsDefect;
                            if (!string.IsNullOrEmpty(zoneEvent.TextForLoaded) && zone.TextForLoaded != zoneEvent.TextForLoaded)
                                zone.TextForLoaded = zoneEvent.TextForLoaded;
                            // Zones drive more commands than devices do (auto on/off, delayed
                            // start, suspend, start without delay, fire-zone start), and all of
                            // them are refreshed while a zone is selected.
                            if (SelectedElement is not ZoneElement)
                                return;
                            OnPropertyChanged(nameof(CanAutoOn));
                            OnPropertyChanged(nameof(CanAutoOff));
                            AutoOnCommand.NotifyCanExecuteChanged();
                            AutoOffCommand.NotifyCanExecuteChanged();
                            OnPropertyChanged(nameof(CanUnblock));
                            OnPropertyChanged(nameof(CanBlock));
                            UnblockCommand.NotifyCanExecuteChanged();
                            BlockCommand.NotifyCanExecuteChanged();
                            OnPropertyChanged(nameof(CanDelayedStart));
                            OnPropertyChanged(nameof(CanSuspendLaunch));
                            OnPropertyChanged(nameof(CanStartFireZone));
                            DelayedStartCommand.NotifyCanExecuteChanged();
                            SuspendLaunchCommand.NotifyCanExecuteChanged();
                            StartFireZoneCommand.NotifyCanExecuteChanged();
                            OnPropertyChanged(nameof(CanStartWithoutDelay));
                            StartWithoutDelayCommand.NotifyCanExecuteChanged();
                        });
                        break;
                    case EEventType.AnalogSignal:
                        // A new list is made for each AnalogSignal group, so events gathered for
                        // logging never carry over from an earlier batch.
                        analogSignalEvents = new List<AnalogSignalEvent>();
                        item.Select(pair => pair.Event as AnalogSignalEvent).ForEachM(analogSignalEvent =>
                        {
                            if (analogSignalEvent is null) return;
                            var deviceKey = $"Device{analogSignalEvent.PanelAddress}.{analogSignalEvent.DeviceAddress}";
                            VestaElement element;
                            elementsDictionary.TryGetValue(deviceKey, out element);
                            if (element is null)
                            {
                                // A device first seen through analog signals gets only its
                                // addresses and signals here. The device case above later finds it
                                // by the same key and fills in the rest.
                                var device = new DeviceElement(analogSignalEvent.PanelAddress, analogSignalEvent.DeviceAddress);
                                // Each signal is written by its key into the device's
                                // AnalogSignals, replacing any value already stored under that
                                // key.
                                analogSignalEvent.AnalogSignals.ForEachM(it => device.AnalogSignals[it.Key] = it.Value);
                                if (IsCollectLogs)
                                    analogSignalEvents.Add(analogSignalEvent);
                                device.UpdateStateString();
                                Elements.Add(device);
                                elementsDictionary[deviceKey] = device;
                                return;
                            }
                            var knownDevice = (DeviceElement)element;
                            // While logs are being collected, an event is kept only if its signals
                            // differ from the stored ones. SequenceEqual compares in enumeration
                            // order, and this check must run before the merge below, which would
                            // otherwise make the two sides equal.
                            if (IsCollectLogs && knownDevice.AnalogSignals.SequenceEqual(analogSignalEvent.AnalogSignals) == false)
                                analogSignalEvents.Add(analogSignalEvent);
                            // A non-empty event merges its signals by key and leaves keys it does
                            // not mention untouched, while an event with no signals clears them
                            // all. Example: stored {A:1, B:2} with event {A:5} gives {A:5, B:2},
                            // and an empty event gives {}.
                            if (analogSignalEvent.AnalogSignals.Any())
                                analogSignalEvent.AnalogSignals.ForEachM(it => knownDevice.AnalogSignals[it.Key] = it.Value);
                            else
                                knownDevice.AnalogSignals.Clear();
                            // UpdateStateString is called after the signals change on both the
                            // create path and the update path.
                            knownDevice.UpdateStateString();
                        });
                        // The gathered events of the whole group go to CollectLogs in a single
                        // call, after every event has been applied.
                        if (IsCollectLogs && analogSignalEvents.Any())
                            CollectLogs(analogSignalEvents);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });
        }

        /// <summary>
        /// The method returns as soon as the task is queued, so the caller neither waits for the
        /// action nor sees its exception.
        /// </summary>
        private void ElementAction(Action action)
        {
            // The action runs off the caller's thread while a splash screen is shown. An exception
            // is logged and reported to the operator on the UI thread; the finally block hides the
            // splash either way.
            Task.Run(() =>
            {
                try
                {
                    SplashScreenService.ShowSplashScreen();
                    action.Invoke();
                }
                catch (Exception exc)
                {
                    App.Logger.Error($"{exc.Message}{Environment.NewLine}{exc.StackTrace}");
                    // Post queues the failure dialog on the UI thread without waiting for it. The
                    // message puts the exception text after a fixed prefix.
                    Dispatcher.UIThread.Post(() => Ask.FailedAsync($"Не удалось выполнить команду: {exc.Message}"));
                }
                finally
                {
                    SplashScreenService.HideSplashScreen();
                }
            });
        }

        /// <summary>
        /// Each counter sums StateCount over the elements whose ElementState has that flag set, so
        /// one element with several flags adds to several counters. Example: an element with Fire
        /// and Defect set and StateCount 2 adds 2 to both AlarmCount and DefectCount and nothing to
        /// the others.
        /// </summary>
        private void UpdateCounters()
        {
            AlarmCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.Fire) ? item.StateCount : 0);
            LaunchCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.Launch) ? item.StateCount : 0);
            DefectCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.Defect) ? item.StateCount : 0);
            DisableCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.Disable) ? item.StateCount : 0);
            AutoOffCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.AutoOff) ? item.StateCount : 0);
            SuspendLaunchCount = Elements.Sum(item => item.ElementState.HasFlag(EElementState.SuspendLaunch) ? item.StateCount : 0);
        }

        [RelayCommand(CanExecute = nameof(CanHide))]
        private void Hide()
        {
            // The grid data is refreshed right after the toggle so that the displayed rows follow
            // the new HideElement value.
            HideElement = !HideElement;
            GridUpdateServiceElements.RefreshData();
        }
        /// <summary>
        /// Works out to: always allowed while HideElement is on, and otherwise only when at least
        /// one element has Hide set.
        /// </summary>
        private bool CanHide() => HideElement || (!HideElement && Elements.Any(item => item.Hide));

        [RelayCommand]
        private void OnHideVisible()
        {
            HideVisible = !HideVisible;
        }
        /// <summary>
        /// These members are computed on every read from HideVisible and HideElement, and none of
        /// them has a backing field.
        /// </summary>
        public IImage HideGlyph => !HideVisible ? Icons.Command.MultipleMasterFilter : Icons.Command.MasterFilter;
        public IImage HideElementGlyph => !HideElement ? Icons.Command.ItemVisibilityHide : Icons.Command.ItemVisibilityShow;
        public string HideElementContent => !HideElement ? ResManager.HideElement : ResManager.ShowHideElement;
        [RelayCommand(CanExecute = nameof(CanExpandAllNodes))]
        private void ExpandAllNodes()
        {
            GridUpdateServiceElements.ExpandAllNodes();
        }
        /// <summary>
        /// Expanding and collapsing the tree are allowed only while connected and while monitoring
        /// is in the Connect state.
        /// </summary>
        private bool CanExpandAllNodes() => IsConnect && State == EMonitoringState.Connect;
        /// <summary>
        /// Each read builds a new Command that wraps ExpandAllNodesCommand with its text,
        /// description and icon, plus a single access entry cast from Access.LoadUnload to
        /// ECommandType.
        /// </summary>
        public Command ExpandAllNodesCommandElement => new(
            ResManager.ExpandTree,
            ResManager.ExpandTreeDescription,
            Icons.Command.ExpandFieldPivotTableMono,
            ExpandAllNodesCommand,
            [(ECommandType)Access.LoadUnload]);

        [RelayCommand(CanExecute = nameof(CanCollapseAllNodes))]
        private void CollapseAllNodes()
        {
            GridUpdateServiceElements.CollapseAllNodes();
        }
        /// <summary>
        /// Uses the same condition as CanExpandAllNodes, so a change to one should be matched in
        /// the other to keep the two tree commands enabled together.
        /// </summary>
        private bool CanCollapseAllNodes() => IsConnect && State == EMonitoringState.Connect;
    }
}
