/*
 * Holds the observable state of the main monitoring window and the device commands that act on the
 * selected tree element. SelectedElement is the hub: its generated setter re-raises every Can* and
 * Visible* predicate and every listed command's CanExecute, and those predicates map the
 * selection's Monitoring.DeviceType to the commands that device supports. Each device command
 * checks the selection, sends one request through _projectService.DeviceRequestAsync with a fixed
 * command code, logs an Info line on an Ok reply, shows a message, and hands any exception to
 * OnExceptionAsync. UpdateCounters sets the counters, each of which re-raises its Fill brush,
 * while HideVisible, HideElement and IsUpdateName drive the glyph, list and text properties
 * derived from them.
 */
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.Controls.Notifications;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.ObjectModel;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Monitoring.Common.Extensions;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.VestaSdk.Elements.Base;
using TallaRen.Vesta.VestaSdk.Elements.Functional;
using TallaRen.Vesta.VestaSdk.Elements.Functional.Macros;
using TallaRen.Vesta.VestaSdk.Elements.Functional.Macros.Enums;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Entities.Contracts;
using TallaRen.Vesta.VestaSdk.Entities.Customers;
using TallaRen.Vesta.VestaSdk.Entities.Records;
using TallaRen.Vesta.VestaSdk.Monitoring;
using TallaRen.Vesta.VestaSdk.Security.Users;
using TallaRen.Vesta.VestaSdk.Services;
using Monitoring.Services;
using NLog;
using System.Collections.Generic;
using System.Threading.Tasks;
using Avalonia.Controls;
using Monitoring.Views;

namespace TallaRen.Vesta.Monitoring.ViewModels
{
    internal sealed partial class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Every Can* and Visible* property below reads SelectedElement, so each needs a
        /// NotifyPropertyChangedFor here and each command needs a NotifyCanExecuteChangedFor. If
        /// you add a device command without both entries, its button keeps the enabled state it had
        /// for the previous selection.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanAutoOn))]
        [NotifyPropertyChangedFor(nameof(CanAutoOff))]
        [NotifyPropertyChangedFor(nameof(CanBlock))]
        [NotifyPropertyChangedFor(nameof(CanUnblock))]
        [NotifyPropertyChangedFor(nameof(CanReset))]
        [NotifyPropertyChangedFor(nameof(CanDelayedStart))]
        [NotifyPropertyChangedFor(nameof(CanSuspendLaunch))]
        [NotifyPropertyChangedFor(nameof(CanStartWithoutDelay))]
        [NotifyPropertyChangedFor(nameof(CanDisableNotification))]
        [NotifyPropertyChangedFor(nameof(CanSetTime))]
        [NotifyPropertyChangedFor(nameof(CanGetVersion))]
        [NotifyPropertyChangedFor(nameof(CanStartFireZone))]
        [NotifyPropertyChangedFor(nameof(CanGetAnalogSignal))]
        [NotifyPropertyChangedFor(nameof(CanUpdateName))]
        [NotifyPropertyChangedFor(nameof(VisibleUpdateNameButton))]
        [NotifyPropertyChangedFor(nameof(VisibleCollectDeviceType))]
        [NotifyPropertyChangedFor(nameof(VisibleTurnButton))]
        [NotifyCanExecuteChangedFor(nameof(AutoOnCommand))]
        [NotifyCanExecuteChangedFor(nameof(AutoOffCommand))]
        [NotifyCanExecuteChangedFor(nameof(BlockCommand))]
        [NotifyCanExecuteChangedFor(nameof(UnblockCommand))]
        [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
        [NotifyCanExecuteChangedFor(nameof(DelayedStartCommand))]
        [NotifyCanExecuteChangedFor(nameof(SuspendLaunchCommand))]
        [NotifyCanExecuteChangedFor(nameof(StartWithoutDelayCommand))]
        [NotifyCanExecuteChangedFor(nameof(DisableNotificationCommand))]
        [NotifyCanExecuteChangedFor(nameof(SetTimeCommand))]
        [NotifyCanExecuteChangedFor(nameof(GetVersionCommand))]
        [NotifyCanExecuteChangedFor(nameof(StartFireZoneCommand))]
        [NotifyCanExecuteChangedFor(nameof(GetAnalogSignalCommand))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameCommand))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameConfigurationCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectDeviceTypeCommand))]
        [NotifyCanExecuteChangedFor(nameof(TurnOnCommand))]
        [NotifyCanExecuteChangedFor(nameof(TurnOffCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectEventsCommand))]
        private VestaElement? _selectedElement = null;

        /// <summary>
        /// Backs the generated SelectedThemeVariant property, and a change raises only that
        /// property, with no command or derived property re-read.
        /// </summary>
        [ObservableProperty]
        private ThemeVariant _selectedThemeVariant;

        /// <summary>
        /// Backs MonitoringStatusText. Like the theme variant, a change notifies only this one
        /// property.
        /// </summary>
        [ObservableProperty]
        private string _monitoringStatusText;

        /// <summary>
        /// Connection state gates commands that work on the whole tree or the link, such as expand,
        /// collapse, logs, events and reports. It does not gate per-device commands, which only
        /// follow SelectedElement.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanCollectLogs))]
        [NotifyCanExecuteChangedFor(nameof(ExpandAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollapseAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectLogsCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectEventsCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectDeviceTypeCommand))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameConfigurationCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveDeviceStatesReportCommand))]
        private EMonitoringState _state;

        /// <summary>
        /// Stores the raw flag word taken from flag events as a uint, with no decoding in these
        /// members. No derived property or command depends on it here, so a change raises only
        /// Flags.
        /// </summary>
        [ObservableProperty]
        private uint _flags;

        /// <summary>
        /// This is a plain List, not an ObservableCollection, so only assigning a new list raises a
        /// change. Adding or removing items in place does not update bound controls.
        /// </summary>
        [ObservableProperty]
        private List<ThemeVariantInfo> _themeVariants;

#pragma warning disable CA1822
        /// <summary>
        /// A null selection makes every one of these patterns false, so no device command is
        /// enabled without a selection.
        /// </summary>
        public bool CanAutoOn =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.LockLr
                                                   or EDeviceType.LockJb
                                                   or EDeviceType.LockOu3
                                                   or EDeviceType.LockZpu
                                                   or EDeviceType.SignallerLight
                                                   or EDeviceType.SignallerSound
                                                   or EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// Uses the same ten device types as CanAutoOn, so the auto on and auto off buttons are
        /// enabled and disabled together. To keep them paired, add a type to both lists.
        /// </summary>
        public bool CanAutoOff =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.LockLr
                                                   or EDeviceType.LockJb
                                                   or EDeviceType.LockOu3
                                                   or EDeviceType.LockZpu
                                                   or EDeviceType.SignallerLight
                                                   or EDeviceType.SignallerSound
                                                   or EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// The Block and Unblock device lists are kept separately. Edit each list on its own.
        /// </summary>
        public bool CanBlock =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial
                                                   or EDeviceType.LockLr
                                                   or EDeviceType.LockJb
                                                   or EDeviceType.LockOu3
                                                   or EDeviceType.LockZpu
                                                   or EDeviceType.SignallerLight
                                                   or EDeviceType.SignallerSound
                                                   or EDeviceType.SmokeExhaustLocking
                                                   or EDeviceType.ControlAndMonitoringModuleFor3Zones
                                                   or EDeviceType.ControlAndMonitoringModuleFor6Zones
                                                   or EDeviceType.IndicationAndControlModuleForZone12Mp
                                                   or EDeviceType.IndicationAndControlModuleForZone12Kp
                                                   or EDeviceType.EvacuationMessageModule
                                                   or EDeviceType.SignallerLightSoundProgramming;

        /// <summary>
        /// Matches the seventeen types of CanBlock entry for entry, so any device that can be
        /// blocked can also be unblocked. A selected EvacuationMessageModule, for example, enables
        /// both commands.
        /// </summary>
        public bool CanUnblock =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial
                                                   or EDeviceType.LockLr
                                                   or EDeviceType.LockJb
                                                   or EDeviceType.LockOu3
                                                   or EDeviceType.LockZpu
                                                   or EDeviceType.SignallerLight
                                                   or EDeviceType.SignallerSound
                                                   or EDeviceType.SmokeExhaustLocking
                                                   or EDeviceType.ControlAndMonitoringModuleFor3Zones
                                                   or EDeviceType.ControlAndMonitoringModuleFor6Zones
                                                   or EDeviceType.IndicationAndControlModuleForZone12Mp
                                                   or EDeviceType.IndicationAndControlModuleForZone12Kp
                                                   or EDeviceType.EvacuationMessageModule
                                                   or EDeviceType.SignallerLightSoundProgramming;

        /// <summary>
        /// Covers the ten auto on/off types plus DetectorIndustrial, eleven in all. The zone
        /// control and indication modules, the evacuation module and the programmable signaller can
        /// be blocked but not reset.
        /// </summary>
        public bool CanReset =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial
                                                   or EDeviceType.LockLr
                                                   or EDeviceType.LockJb
                                                   or EDeviceType.LockOu3
                                                   or EDeviceType.LockZpu
                                                   or EDeviceType.SignallerLight
                                                   or EDeviceType.SignallerSound
                                                   or EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// Delayed start, suspend and start-without-delay apply only to smoke exhaust locking
        /// devices.
        /// </summary>
        public bool CanDelayedStart =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// Shares its single type with CanDelayedStart and CanStartWithoutDelay. A selected
        /// SmokeExhaustLocking device enables all three, while a LockOu3 enables none of them.
        /// </summary>
        public bool CanSuspendLaunch =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.SmokeExhaustLocking;

        public bool CanStartWithoutDelay =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// Disable-notification and rename are offered only for the four detector types.
        /// </summary>
        public bool CanDisableNotification =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial;

        /// <summary>
        /// Setting the clock excludes DetectorIndustrial, although most other detector commands
        /// include it.
        /// </summary>
        public bool CanSetTime =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile;

        /// <summary>
        /// Nine types: the four detectors, the four zone control and indication modules, and smoke
        /// exhaust locking. No lock other than smoke exhaust locking and no signaller can be asked
        /// for its version.
        /// </summary>
        public bool CanGetVersion =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial
                                                   or EDeviceType.ControlAndMonitoringModuleFor3Zones
                                                   or EDeviceType.ControlAndMonitoringModuleFor6Zones
                                                   or EDeviceType.IndicationAndControlModuleForZone12Mp
                                                   or EDeviceType.IndicationAndControlModuleForZone12Kp
                                                   or EDeviceType.SmokeExhaustLocking;

        /// <summary>
        /// Only an OU3 lock can launch a fire zone, and a successful launch may move the selection
        /// to another element.
        /// </summary>
        public bool CanStartFireZone =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.LockOu3;

        /// <summary>
        /// Only an industrial detector can be asked for an analog reading. GetAnalogSignalAsync
        /// formats that reading with its measurement unit.
        /// </summary>
        public bool CanGetAnalogSignal =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorIndustrial;

        /// <summary>
        /// UpdateNameAsync raises this property again after every request, so bindings re-read it
        /// even when the selection has not changed.
        /// </summary>
        public bool CanUpdateName =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.DetectorManual
                                                   or EDeviceType.DetectorRelay
                                                   or EDeviceType.DetectorMobile
                                                   or EDeviceType.DetectorIndustrial;

        /// <summary>
        /// This is true when nothing is selected, because both null-conditional reads give null.
        /// The button then shows while CanUpdateName is false, so it appears disabled rather than
        /// hidden.
        /// </summary>
        public bool VisibleUpdateNameButton =>
            SelectedElement?.Monitoring.ZoneId is null && SelectedElement?.Monitoring.ControlZoneId is null;

        /// <summary>
        /// These module types answer the logic-mode query handled by CollectDeviceTypeAsync.
        /// </summary>
        public bool VisibleCollectDeviceType =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.ControlAndMonitoringModuleFor3Zones
                                                   or EDeviceType.ControlAndMonitoringModuleFor6Zones
                                                   or EDeviceType.IndicationAndControlModuleForZone12Mp
                                                   or EDeviceType.IndicationAndControlModuleForZone12Kp
                                                   or EDeviceType.SignallerLightSoundProgramming;

        /// <summary>
        /// These four module types use EBD15 and EBD16 instead of the auto on/off pair.
        /// </summary>
        public bool VisibleTurnButton =>
            SelectedElement?.Monitoring.DeviceType is EDeviceType.ControlAndMonitoringModuleFor3Zones
                                                   or EDeviceType.ControlAndMonitoringModuleFor6Zones
                                                   or EDeviceType.IndicationAndControlModuleForZone12Mp
                                                   or EDeviceType.IndicationAndControlModuleForZone12Kp;
#pragma warning restore CA1822
        /// <summary>
        /// Sends EBD10 to the selected element. The toolkit generates AutoOnCommand from this
        /// method, guarded by CanAutoOn, and the SelectedElement notifications refresh that guard
        /// whenever the selection changes.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAutoOn))]
        private async Task AutoOnAsync()
        {
            // The request and the message display both sit inside this try, so a failure in either
            // one reaches the catch below.
            try
            {
                // CanExecute was checked when the button was enabled, but the selection may be
                // cleared before this runs. The throw sends that case to OnExceptionAsync instead
                // of making a device request with no host.
                ArgumentNullException.ThrowIfNull(SelectedElement);

                // Declared without a value. Each branch of the response check assigns it, so a
                // single ShowUserMessageAsync call serves both outcomes.
                string informationMessage;

                // The selected element is passed as host with macro code EBD10. Only the Code of
                // the awaited response is read, and its FunctionalMacrosValue data is not used.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD10);

                // Only EDeviceResponse.Ok counts as success. The system log records successful
                // commands only; failures reach the user but not the log.
                if (response.Code == EDeviceResponse.Ok)
                {
                    // The log line puts this view model's Name before a fixed quoted action label.
                    // The same pattern is repeated in every command below.
                    _systemLogger.Info($"{this.Name} 'Включить'");
                    informationMessage = "Устройство включено успешно.";
                }
                else
                {
                    // A reply with any code other than Ok ends up here. Nothing is logged, and the
                    // user sees only the failure text.
                    informationMessage = "Не удалось включить устройство.";
                }

                // The message is awaited, so the command's task does not complete until the
                // message call has returned.
                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                // Every device command ends here on exception, so no failure escapes the async
                // relay command unhandled.
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Mirrors AutoOnAsync but sends EBD11. The two methods differ only in the code and the
        /// texts, so any change to their shared flow has to be made in both.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAutoOff))]
        private async Task AutoOffAsync()
        {
            try
            {
                // Same guard as in AutoOnAsync. A selection cleared after the button was enabled
                // throws here, is reported through OnExceptionAsync, and no request is sent.
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // EBD11 is sent under the same ten-type list that gates EBD10.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD11);

                if (response.Code == EDeviceResponse.Ok)
                {
                    // Success is logged with its own quoted action label, which keeps off and on
                    // events apart in the system log.
                    _systemLogger.Info($"{this.Name} 'Отключить'");
                    informationMessage = "Устройство отключено успешно.";
                }
                else
                {
                    informationMessage = "Не удалось отключить устройство.";
                }

                // One message call covers both outcomes, as in AutoOnAsync.
                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD8. Blocking is gated by the wider seventeen-type list, which includes the zone
        /// modules, the evacuation module and the programmable signaller that have no auto on/off.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanBlock))]
        private async Task BlockAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // As with the other EBD macro commands, the response is typed as
                // FunctionalMacrosValue, but only its Code is inspected.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD8);

                // Only EDeviceResponse.Ok leads to the log entry and the success text. Every other
                // code counts as a failure.
                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Заблокировать'");
                    informationMessage = "Устройство заблокировано успешно.";
                }
                else
                {
                    informationMessage = "Не удалось заблокировать устройство.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD9 under CanUnblock. Apart from the code and the texts, it follows BlockAsync
        /// step by step.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanUnblock))]
        private async Task UnblockAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // EBD9 is sent to the same host that BlockAsync targets, namely the current
                // SelectedElement at the moment the command runs.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD9);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Разблокировать'");
                    informationMessage = "Устройство разблокировано успешно.";
                }
                else
                {
                    informationMessage = "Не удалось разблокировать устройство.";
                }
                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD7 under CanReset. An industrial detector can be reset this way, but a zone
        /// control module cannot.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanReset))]
        private async Task ResetAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // The reset request carries no payload, only the host and the command code.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD7);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Сбросить'");
                    informationMessage = "Устройство сброшено успешно.";
                }
                else
                {
                    informationMessage = "Не удалось сбросить устройство.";
                }
                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD3, the first of three commands that only a SmokeExhaustLocking device enables.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelayedStart))]
        private async Task DelayedStartAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // Like the other macro commands, this passes no payload. The host's address is all
                // the request carries beyond the code.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD3);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Отложенный запуск'");
                    informationMessage = "На устройстве инициирован отложенный пуск.";
                }
                else
                {
                    informationMessage = "Не удалось инициировать отложенный пуск.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD4 to a smoke exhaust locking device, with the same guard, logging and message
        /// flow as DelayedStartAsync.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSuspendLaunch))]
        private async Task SuspendLaunchAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD4);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Приостановить запуск'");
                    informationMessage = "Устройство успешно приостановило запуск.";
                }
                else
                {
                    informationMessage = "Не удалось приостановить запуск устройства.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD5, the third smoke exhaust locking command. It is enabled and disabled together
        /// with EBD3 and EBD4 because all three share one type test.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanStartWithoutDelay))]
        private async Task StartWithoutDelayAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD5);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Запустить без отсрочки'");
                    informationMessage = "Устройство запустило работу без отсрочки.";
                }
                else
                {
                    informationMessage = "Не удалось направить устройство на запуск без отсрочки.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends EBD12. It is gated by CanDisableNotification, so only the four detector types
        /// enable it.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDisableNotification))]
        private async Task DisableNotificationAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD12);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Отключить оповещение'");
                    informationMessage = "Оповещение устройства отключено.";
                }
                else
                {
                    informationMessage = "Не удалось отключить оповещение устройства.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Unlike the EBD macro commands, this one passes a payload as the third argument and types
        /// the response as DateTime. Only the response Code is read.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSetTime))]
        private async Task SetTimeAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // The clock is always sent as UTC, so the device gets no local offset from this
                // call.
                var response = await _projectService.DeviceRequestAsync<DateTime>(host: SelectedElement,
                    CommandType.ESC6, DateTime.UtcNow);

                // An Ok code is taken to mean the clock was set. The DateTime data in the reply is
                // not compared with the value that was sent.
                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Установить время'");
                    informationMessage = "Время на устройство установлено успешно.";
                }
                else
                {
                    informationMessage = "Не удалось установить время.";
                }
                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends ESC25 and expects a System.Version in the reply. Unlike the macro commands, the
        /// success message is built from the data, not taken from a fixed text.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanGetVersion))]
        private async Task GetVersionAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                // On a non-Ok code, Data is never read, so a reply that carries no version only
                // leads to the failure text.
                var response = await _projectService.DeviceRequestAsync<Version>(
                    host: SelectedElement, CommandType.ESC25);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Восстановить версию устройства'");
                    // The version's own string form is shown as is.
                    await ShowUserMessageAsync(response.Data.ToString());
                }
                else
                {
                    await ShowUserMessageAsync("Не удалось восстановить версию устройства.");
                }
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends ESC42 and expects a FireZone in the reply. Its Channel is the only part of the
        /// data that is used.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanStartFireZone))]
        private async Task StartFireZoneAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                var response = await _projectService.DeviceRequestAsync<FireZone>(
                    host: SelectedElement, CommandType.ESC42);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Запустить'");
                    // The response names a fire zone channel. The first element bound to that
                    // channel becomes the selection, which re-evaluates every Can* flag for the
                    // new device. If no element matches, the selection stays as it was. Nothing is
                    // shown to the user on success or failure.
                    foreach (var element in Elements)
                    {
                        // The null test runs first, so Equals is never called on a missing
                        // channel. Elements without a fire zone channel are skipped.
                        if (element.FireZoneChannel is not null && element.FireZoneChannel.Equals(response.Data.Channel))
                        {
                            // Setting SelectedElement raises every notification listed on the
                            // field, so the command buttons switch to match the newly selected
                            // device's type.
                            SelectedElement = element;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends ESC34 and expects AnalogSensorData, whose Value and MeasurementUnit make up the
        /// text shown to the user.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanGetAnalogSignal))]
        private async Task GetAnalogSignalAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                var response = await _projectService.DeviceRequestAsync<AnalogSensorData>(
                    host: SelectedElement, CommandType.ESC34);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Вызвать аналоговый сигнал'");

                    var data = response.Data;

                    // The unit must be a defined EMeasurementUnit before it is cast and looked up.
                    // If the data is null or the unit is undefined, the reply counts as success,
                    // but nothing is shown and no failure message appears.
                    if (data is not null && Enum.IsDefined(typeof(EMeasurementUnit), data.MeasurementUnit))
                    {
                        // The text is the raw value, a space, and the unit label from
                        // MeasurementUnit.Get. For example, a value of 12 with a defined unit
                        // becomes "12 " followed by that unit's label.
                        await ShowUserMessageAsync($"{data.Value} " +
                                                   $"{VestaSdk.Elements.Monitoring.Extensions.MeasurementUnit.Get((EMeasurementUnit)data.MeasurementUnit)}");
                    }
                }
                else
                {
                    // Only a non-Ok code leads to this text. A successful reply with unusable data
                    // shows nothing at all.
                    await ShowUserMessageAsync("Не удалось получить аналоговый сигнал.");
                }
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Sends ESC29 and expects the device's name as a string. On success, that name is written
        /// to the selected element's Monitoring.Name.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanUpdateName))]
        private async Task UpdateNameAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                var response = await _projectService.DeviceRequestAsync<string>(host: SelectedElement,
                    CommandType.ESC29);

                if (response.Code == EDeviceResponse.Ok)
                {
                    _systemLogger.Info($"{this.Name} 'Опросить имя устройства'");
                    // The reply string is passed straight to the message. If showing it throws,
                    // the catch runs and the name below is not stored.
                    await ShowUserMessageAsync(response.Data);
                    // The name is shown first and then stored on the model, so the tree shows the
                    // value the device reported.
                    SelectedElement.Monitoring.Name = response.Data;
                }
                else
                {
                    await ShowUserMessageAsync("Не удалось опросить имя устройства.");
                }

                // This is raised on success and on failure alike, so bindings to CanUpdateName
                // refresh after the request.
                OnPropertyChanged(nameof(CanUpdateName));
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Polls names for the whole Elements collection by calling the overload that takes a
        /// collection. This parameterless method is the one the relay command is built from.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanUpdateNameConfiguration))]
        private async Task UpdateNameConfigurationAsync()
        {
            try
            {
                // IsUpdateName drives UpdateNameText and UpdateGlyph while the whole tree is
                // polled. The finally block clears it even when the batch throws, so the indicator
                // cannot stay stuck on.
                IsUpdateName = true;
                // The whole batch is awaited before finally runs, so IsUpdateName stays true for
                // the entire poll.
                await UpdateNameConfigurationAsync(Elements);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
            finally
            {
                IsUpdateName = false;
            }
        }

        /// <summary>
        /// Sends ESC39 to read the two logic mode channels, writes them back with EBD13, and then
        /// describes the pair that was read.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanCollectDeviceType))]
        private async Task CollectDeviceTypeAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;
                // The command is passed as a named argument here, while the write-back below
                // passes it by position. Both forms reach the same parameter.
                var response = await _projectService.DeviceRequestAsync<EBDLogicCommd>(
                    host: SelectedElement, command: CommandType.ESC39);

                if (response.Code == EDeviceResponse.Ok)
                {
                    // The two logic fields of this value feed both the write-back and the
                    // comparisons below.
                    var result = response.Data;

                    // The logic modes just read with ESC39 are written back unchanged with EBD13.
                    // The outcome of that write is not inspected, and the message below depends
                    // only on the values that were read.
                    await Task.WhenAll(_projectService
                        .DeviceRequestAsync<EBDLogicCommd>(host: SelectedElement, CommandType.EBD13, result)
                    );

                    // Each channel holds either a control mode or Calling. Four combinations are
                    // named, and any other pair falls to the "unknown" text. The numbers are
                    // compared as uint, so ECompatibilityMod values must match the raw device
                    // encoding.
                    if (result.EBDLogic0 == (uint)ECompatibilityMod.Mod0 &&
                        result.EBDLogic1 == (uint)ECompatibilityMod.Mod1)
                    {
                        // Chosen when EBDLogic0 holds Mod0 and EBDLogic1 holds Mod1, so each
                        // channel keeps its own control mode.
                        informationMessage = "Логическая команда будет формироваться на оба канала";
                    }
                    else if (result.EBDLogic0 == (uint)ECompatibilityMod.Mod0 &&
                             result.EBDLogic1 == (uint)ECompatibilityMod.Calling)
                    {
                        // Channel 0 holds a control mode and channel 1 holds Calling. The case
                        // with the roles swapped is handled two branches further down.
                        informationMessage = "Включено управление по 0-му каналу, вызов по 1-му каналу";
                    }
                    else if (result.EBDLogic0 == (uint)ECompatibilityMod.Calling &&
                             result.EBDLogic1 == (uint)ECompatibilityMod.Calling)
                    {
                        informationMessage = "Логическая команда вызова, будет формироваться на оба канала";
                    }
                    else if (result.EBDLogic0 == (uint)ECompatibilityMod.Calling &&
                             result.EBDLogic1 == (uint)ECompatibilityMod.Mod1)
                    {
                        informationMessage = "Включено управление по 1-му каналу, вызов по 0-му каналу";
                    }
                    else
                    {
                        // Reached by any pair not named above. For example, Mod0 on both channels,
                        // or Mod1 on channel 0, both land here.
                        informationMessage = "Получен неизвестный вариант";
                    }

                    // The log records the same text the user sees, so the interpreted pair is
                    // logged as well, including the unknown case.
                    _systemLogger.Info($"{this.Name} '{informationMessage}'");
                }
                else
                {
                    // A failed read skips the write-back and the logging, and shows only this
                    // text.
                    informationMessage = "Не удалось опросить тип устройства.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// TurnOn and TurnOff share one CanExecute, so both are always enabled or disabled
        /// together.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanTurn))]
        private async Task TurnOnAsync()
        {
            // Same guard-request-message flow as the other device commands. The only difference is
            // the EBD15 code and the send-oriented texts.
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                // A success here reports that the command was sent, not that the device switched.
                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD15);

                if (response.Code == EDeviceResponse.Ok)
                {
                    // This logs the same quoted action label as AutoOnAsync, so the log line alone
                    // does not tell EBD15 from EBD10.
                    _systemLogger.Info($"{this.Name} 'Включить'");
                    informationMessage = "Команда на включение отправлена.";
                }
                else
                {
                    informationMessage = "Не удалось отправить команду на включение.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// The counterpart of TurnOnAsync, sending EBD16. As there, the texts describe sending the
        /// command, and it is gated by the same CanTurn guard.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanTurn))]
        private async Task TurnOffAsync()
        {
            try
            {
                ArgumentNullException.ThrowIfNull(SelectedElement);

                string informationMessage;

                var response = await _projectService.DeviceRequestAsync<FunctionalMacrosValue>(
                    host: SelectedElement, CommandType.EBD16);

                if (response.Code == EDeviceResponse.Ok)
                {
                    // The logged label is specific to turning off, unlike the label shared by
                    // TurnOnAsync and AutoOnAsync.
                    _systemLogger.Info($"{this.Name} 'Выключить'");
                    informationMessage = "Команда на выключение отправлена.";
                }
                else
                {
                    informationMessage = "Не удалось отправить команду на выключение.";
                }

                await ShowUserMessageAsync(informationMessage);
            }
            catch (Exception e)
            {
                await OnExceptionAsync(e);
            }
        }

        /// <summary>
        /// Adding or removing ports updates bound lists through the collection's own notifications.
        /// The property itself raises a change only when a new collection is assigned.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<string> _comPorts;

        /// <summary>
        /// Holds every panel, device and zone element. Event reading adds to it alongside
        /// elementsDictionary, while UpdateCounters, the hide check and the fire zone search
        /// enumerate it.
        /// </summary>
        [ObservableProperty]
        private SilentObservableCollection<VestaElement> _elements;

        /// <summary>
        /// A plain List, so it notifies only when the whole list is replaced. Changes to its items
        /// are not observed.
        /// </summary>
        [ObservableProperty]
        private List<VestaElement> _selectedElements;

        /// <summary>
        /// Logs can be collected only while the connection is established. The State notification
        /// above refreshes this.
        /// </summary>
        public bool CanCollectLogs => State is EMonitoringState.ConnectionEstablished;

        /// <summary>
        /// Assigning a new status brush re-evaluates ImportFilterCommand. State's notification list
        /// does not include that command, so only this brush drives its availability among these
        /// fields.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ImportFilterCommand))]
        private SolidColorBrush _monitoringStatus;

        /// <summary>
        /// Selecting or clearing an event re-evaluates whether Unselect can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(UnselectCommand))]
        private Event? _selectedEvent = null;

        /// <summary>
        /// Unlike SelectedEvent, changing this selection re-evaluates no command.
        /// </summary>
        [ObservableProperty]
        private Event? _selectedArchiveEvent = null;

        #region Event counter

        /// <summary>
        /// Each counter notifies its Fill property, because the brush depends on whether the count
        /// is above zero.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(AlarmCountFill))]
        private int _alarmCount;

        /// <summary>
        /// Set by UpdateCounters to the sum of StateCount over elements carrying the Launch flag. A
        /// change repaints LaunchCountFill.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(LaunchCountFill))]
        private int _launchCount;

        /// <summary>
        /// Set by UpdateCounters from elements with the Defect flag. It repaints DefectCountFill,
        /// whose yellow brushes SuspendCountFill also uses.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DefectCountFill))]
        private int _defectCount;

        /// <summary>
        /// Counts StateCount over elements with the Disable flag. A change re-reads
        /// DisableCountFill.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisableCountFill))]
        private int _disableCount;

        /// <summary>
        /// Counts StateCount over elements with the AutoOff flag. A change re-reads
        /// AutoOffCountFill.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(AutoOffCountFill))]
        private int _autoOffCount;

        /// <summary>
        /// The derived brush is named SuspendCountFill, not after this field. The nameof keeps the
        /// notification tied to the right property if either one is renamed.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SuspendCountFill))]
        private int _suspendLaunchCount;

        /// <summary>
        /// Toggled by OnHideVisible. Only HideGlyph is notified here, so anything else that reads
        /// this flag is not refreshed by the toolkit.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HideGlyph))]
        private bool _hideVisible;

        /// <summary>
        /// Toggling HideElement refreshes both the glyph and the event list it controls.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HideElementGlyph))]
        [NotifyPropertyChangedFor(nameof(HideElementContent))]
        private bool _hideElement;

        /// <summary>
        /// A non-zero count uses the "2" brush and zero uses the "1" brush. If the resource is
        /// missing or is not a SolidColorBrush, White is used so the cast never fails. For example,
        /// AlarmCount 3 gives FireRed2Brush and AlarmCount 0 gives FireRed1Brush.
        /// </summary>
        public SolidColorBrush AlarmCountFill => AlarmCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireRed2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireRed1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// Same rule as AlarmCountFill, using the blue pair. For example, LaunchCount 1 gives
        /// FireBlue2Brush, and LaunchCount 0 gives FireBlue1Brush.
        /// </summary>
        public SolidColorBrush LaunchCountFill => LaunchCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireBlue2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireBlue1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// Yellow pair. For example, DefectCount 2 gives FireYellow2Brush, and SuspendCountFill
        /// resolves the same key when SuspendLaunchCount is above zero.
        /// </summary>
        public SolidColorBrush DefectCountFill => DefectCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireYellow2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireYellow1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// Gray pair. If both gray resources are missing, the White fallback makes zero and
        /// non-zero counts look the same.
        /// </summary>
        public SolidColorBrush DisableCountFill => DisableCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireGray2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireGray1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// White pair. The resources are looked up again on every read, so a later change to the
        /// resources shows on the next notification.
        /// </summary>
        public SolidColorBrush AutoOffCountFill => AutoOffCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireWhite2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireWhite1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// Suspended launches reuse the defect yellow brushes, so the two counters share a colour.
        /// </summary>
        public SolidColorBrush SuspendCountFill => SuspendLaunchCount > 0
            ? (SolidColorBrush)(this.TryFindResource("FireYellow2Brush", out var res) && res is SolidColorBrush brush
                ? brush
                : Brushes.White)
            : (SolidColorBrush)(this.TryFindResource("FireYellow1Brush", out var res2) && res2 is SolidColorBrush brush2
                ? brush2
                : Brushes.White);

        /// <summary>
        /// Both helpers read the glyph text from AppResources on every call, so each glyph property
        /// always returns the current resource value.
        /// </summary>
        private static string GlyphVisible() => (string)AppResources.Glyph_Visible;
        private static string GlyphNonVisible() => (string)AppResources.Glyph_NonVisible;

        /// <summary>
        /// The glyph shows the opposite of the current state: the icon for the action a click would
        /// take, not the state now in effect.
        /// </summary>
        public string HideGlyph
            => HideVisible ? GlyphNonVisible() : GlyphVisible();

        /// <summary>
        /// Same rule as HideGlyph, driven by HideElement. For example, HideElement true gives
        /// Glyph_NonVisible, and false gives Glyph_Visible.
        /// </summary>
        public string HideElementGlyph
            => HideElement ? GlyphNonVisible() : GlyphVisible();

        /// <summary>
        /// With HideElement on, the view gets the result of filtering _events by _filteredEvents.
        /// With it off, the view gets the raw _events collection. Toggling HideElement notifies
        /// this property, so the bound list is swapped.
        /// </summary>
        public ObservableCollection<Event> HideElementContent => HideElement
            ? _projectService.FilterEvents.FilterBy(_events, _filteredEvents)
            : _events;

        #endregion

        /// <summary>
        /// The update-name flag drives its text and glyph. It is set and cleared around the
        /// whole-tree name poll.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(UpdateNameText))]
        [NotifyPropertyChangedFor(nameof(UpdateGlyph))]
        private bool _isUpdateName;

        /// <summary>
        /// Read by the AnalogSignal branch of event reading. When it is false, no analog events are
        /// gathered for logging and CollectLogs is not called for them.
        /// </summary>
        [ObservableProperty]
        private bool _isCollectLogs;
    }
}
