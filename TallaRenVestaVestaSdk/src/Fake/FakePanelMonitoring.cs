/*
 * Simulates a set of panels in memory on a background task, so callers can use the SDK without
 * hardware. InitLoop starts Loop. Loop first builds four panels, each with 255 devices and 255
 * zones, and then once a second applies one random change to a zone, a device or the panel flags.
 * Each change is recorded as an event, and zone and device changes are also recorded as messages.
 * These go into two queues guarded by locks, which callers drain through GetChangeEvents and
 * GetMessages. Only the loop thread touches the panel, device and zone objects themselves.
 */
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Elements.Helper;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk.Fake
{
    internal sealed class FakePanelMonitoring : IDisposable
    {
        /// <summary>
        /// Background task that runs Loop; it stays null until InitLoop is called.
        /// </summary>
        private Task? task;
        /// <summary>
        /// Its token controls the one-second wait in Loop and the early exits during Init.
        /// </summary>
        private readonly CancellationTokenSource cancelTokenSource = new();

        /// <summary>
        /// Pending events, in the order they were produced. It is always read and written under
        /// eventsLock, because the loop thread adds to it while callers drain it.
        /// </summary>
        private readonly List<(EEventType, Event.Event)> events = new();
        private readonly object eventsLock = new();

        /// <summary>
        /// Pending messages, guarded by messagesLock in the same way as the event queue.
        /// </summary>
        private readonly List<(EMessageType, Message)> messages = new();
        private readonly object messagesLock = new();

        /// <summary>
        /// Filled only by Init on the loop thread and read only by Loop after that, so it takes no
        /// lock.
        /// </summary>
        private readonly List<Panel> panels = new();

        private readonly Random rnd = new Random();

        /// <summary>
        /// Init creates addresses 1 to this count. Loop picks panel addresses with rnd.Next(1, 5),
        /// which gives 1 to 4, and that matches the addresses created for this count.
        /// </summary>
        private const int PanelCount = 4;

        /// <summary>
        /// Stays Init while Init builds the panels and becomes Connect when Init finishes. The loop
        /// thread writes it and callers read it.
        /// </summary>
        private EMonitoringState monitoringState = EMonitoringState.Init;

        public void Dispose()
        {
            cancelTokenSource.Dispose();
            try
            {
                task?.Wait();
            }
            catch (ObjectDisposedException)
            {

            }
            task?.Dispose();
        }

        public EMonitoringState GetMonitoringState() => monitoringState;

        /// <summary>
        /// Hands over everything queued since the last call. It copies the list and clears it
        /// inside one lock, so no event is returned twice and none is lost to an add that happens
        /// at the same time. It returns an empty list when nothing was queued.
        /// </summary>
        internal List<(EEventType, Event.Event)> GetChangeEvents()
        {
            List<(EEventType, Event.Event)> result;
            lock (eventsLock)
            {
                result = events.ToList();
                events.Clear();
            }
            return result;
        }

        /// <summary>
        /// Drains the message queue with the same copy-then-clear step under messagesLock.
        /// </summary>
        internal List<(EMessageType, Message)> GetMessages()
        {
            List<(EMessageType, Message)> result;
            lock (messagesLock)
            {
                result = messages.ToList();
                messages.Clear();
            }
            return result;
        }

        /// <summary>
        /// Must run before the getters return anything. The token passed here only keeps the task
        /// from starting if cancellation was already requested.
        /// </summary>
        internal void InitLoop() => task = Task.Run(Loop, cancelTokenSource.Token);

        private void Loop()
        {
            try
            {
                // Builds the panels before any random change, because every change looks up
                // elements by address.
                Init();

                // WaitOne returns false after 1000 ms if no cancellation came, so the body runs
                // about once a second. It returns true and ends the loop once the token is
                // cancelled.
                while (!cancelTokenSource.Token.WaitHandle.WaitOne(1000))
                {
                    // Runs the body at most once per tick, and not at all if cancellation was
                    // requested during the wait.
                    foreach (var _ in Enumerable.Range(0, 1).TakeWhile(_ => !cancelTokenSource.IsCancellationRequested))
                    {
                        // The upper bound is exclusive: 0 changes a zone, 1 changes a device and 2
                        // changes the panel flags.
                        var change = rnd.Next(0, 3);

                        switch (change)
                        {
                            case 0:
                                {
                                    var panelAddress = rnd.Next(1, 5);
                                    // Picks an address from 1 to 254, so zone 255 is never changed
                                    // here. If Init stopped early on cancellation, First can
                                    // throw, and the outer catch then ends the loop.
                                    var address = rnd.Next(1, 255);

                                    var zone = panels.First(item => item.Address == panelAddress).Zones.First(item => item.Address == address);

                                    var oldState = zone.State;
                                    // rnd.Next(0, Length - 1) never returns the last index, so the
                                    // last declared value is never chosen. With five values, only
                                    // indexes 0 to 3 can come up.
                                    zone.State = Enum.GetValues<EZoneState>()[rnd.Next(0, Enum.GetValues<EZoneState>().Length - 1)];

                                    lock (eventsLock)
                                    {
                                        // The nested assignment stores the random defect flag on
                                        // the zone and puts the same value into the event, so the
                                        // event and the message agree.
                                        events.Add((EEventType.Zone, new ZoneEvent
                                        {
                                            ZoneAddress = zone.Address,
                                            PanelAddress = zone.PanelAddress,
                                            OldState = oldState,
                                            NewState = zone.State,
                                            IsDefect = (zone.IsDefect = rnd.Next(0, 2) == 1)
                                        }));
                                    }

                                    lock (messagesLock)
                                    {
                                        // State was assigned just above, so the null-forgiving
                                        // cast never meets null.
                                        messages.Add((EMessageType.EvZoneChange, new ZoneMessage(DateTime.Now, zone.PanelAddress, zone.Address, (EZoneState)zone.State!, zone.IsDefect)));
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    var panelAddress = rnd.Next(1, 5);
                                    var address = rnd.Next(1, 255);

                                    // Uses the same 1 to 254 range as zones, so device 255 is
                                    // never picked.
                                    var device = panels.First(item => item.Address == panelAddress).Devices.First(item => item.Address == address);

                                    var oldState = device.State;
                                    device.State = Enum.GetValues<EDeviceState>()[rnd.Next(0, Enum.GetValues<EDeviceState>().Length - 1)];

                                    lock (eventsLock)
                                    {
                                        events.Add((EEventType.Device, new DeviceEvent
                                        {
                                            DeviceAddress = device.Address,
                                            PanelAddress = device.PanelAddress,
                                            OldState = oldState,
                                            NewState = device.State
                                        }));
                                    }

                                    lock (messagesLock)
                                    {
                                        // The message gets the device object itself, with its new
                                        // State already set.
                                        messages.Add((EMessageType.EvDeviceChange, new DeviceMessage(DateTime.Now, device)));
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    var panelAddress = rnd.Next(1, 5);

                                    var panel = panels.First(item => item.Address == panelAddress);
                                    // Each draw falls between 1073741823 and 2147483646. The
                                    // second draw is shifted left 16 bits in unchecked int
                                    // arithmetic, which drops its upper bits, and the two are then
                                    // ORed. For example, two draws of 1073741823 (0x3FFFFFFF) give
                                    // 0xFFFF0000 after the shift and 0xFFFFFFFF as the result.
                                    panel.Flags = (uint)(rnd.Next(1073741823, int.MaxValue) | (rnd.Next(1073741823, int.MaxValue) << 16));

                                    lock (eventsLock)
                                    {
                                        // Sets only the address, the serial and random counts from
                                        // 0 to 99. The old and new power, access, config and link
                                        // fields keep their defaults.
                                        events.Add((EEventType.Panel, new PanelEvent
                                        {
                                            Address = panel.Address,
                                            Serial = panel.Serial,
                                            AlarmCount = rnd.Next(0, 100),
                                            BlockedCount = rnd.Next(0, 100),
                                            DefectCount = rnd.Next(0, 100)
                                        }));

                                        // Reports the OR of the current Flags of all panels, not
                                        // just the panel that changed.
                                        events.Add((EEventType.Flags, new FlagEvent
                                        {
                                            Flags = panels.Aggregate(0u, (it, pan) => it | pan.Flags)
                                        }));
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the panels, then their devices and zones, and queues a first-report event for
        /// each one, so consumers see the whole inventory before any change. Each generator stops
        /// early through TakeWhile once cancellation is requested.
        /// </summary>
        private void Init()
        {
            // Yields panels with addresses 1 to 4 and serials 10300000 to 10300003.
            foreach (var panel in Enumerable
                .Range(0, PanelCount)
                .Select(num => new Panel { Address = (byte)(num + 1), Serial = (uint)(10300000 + num) })
                .TakeWhile(_ => !cancelTokenSource.IsCancellationRequested))
            {
                panels.Add(panel);

                lock (eventsLock)
                {
                    // The serial is copied onto the event after CreateEvent returns it.
                    var panelEvent = panel.CreateEvent();
                    panelEvent.Serial = panel.Serial;
                    events.Add((EEventType.Panel, panelEvent));
                }
            }

            // Pauses 2 s between the panel events and the element events. With 500 ms per panel
            // below, Connect is reached about 4 s after the start.
            Thread.Sleep(2000);
            panels.ForEach(panel =>
            {
                if (cancelTokenSource.IsCancellationRequested)
                    return;

                // Adds 255 devices per panel, with addresses 1 to 255, all in state Ok. Each event
                // sets only NewState and leaves OldState null, marking it as a first report.
                foreach (var device in Enumerable
                    .Range(1, 255)
                    .TakeWhile(_ => !cancelTokenSource.IsCancellationRequested)
                    .Select(num => new Device { Address = (byte)num, PanelAddress = panel.Address, State = EDeviceState.Ok }))
                {
                    panel.Devices.Add(device);
                    lock (eventsLock)
                    {
                        events.Add((EEventType.Device, new DeviceEvent()
                        {
                            DeviceAddress = device.Address,
                            PanelAddress = device.PanelAddress,
                            NewState = device.State
                        }));
                    }
                }

                // Adds 255 zones per panel in the same way, so a full run queues 4 panel events
                // plus 4 × 510 element events, 2044 in all.
                foreach (var zone in Enumerable
                    .Range(1, 255)
                    .TakeWhile(_ => !cancelTokenSource.IsCancellationRequested)
                    .Select(num => new Zone { Address = (byte)num, PanelAddress = panel.Address, State = EZoneState.Ok }))
                {
                    panel.Zones.Add(zone);
                    lock (eventsLock)
                    {
                        events.Add((EEventType.Zone, new ZoneEvent()
                        {
                            ZoneAddress = zone.Address,
                            PanelAddress = zone.PanelAddress,
                            NewState = zone.State
                        }));
                    }
                }

                Thread.Sleep(500);
            });

            // Also reached when cancellation cut the build short, because the loops above only
            // stop early and do not throw.
            monitoringState = EMonitoringState.Connect;
        }
    }
}
