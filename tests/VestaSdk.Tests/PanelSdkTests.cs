/*
 * End-to-end tests of PanelSdk over TCP against the panel server that PanelFixture starts. All
 * tests share one fixture through the panel collection: one connection, one server state, and
 * Events and Messages lists that only grow. A command's return value only says it was accepted.
 * Its effect is awaited with fixture.WaitFor, which keeps draining the SDK's event and message
 * queues until a matching item appears. Several tests put back what they changed, such as
 * unblocking a zone, switching an exit back off or clearing the clock offset.
 */
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace VestaSdk.Tests;

/// <summary>
/// Each IPanelSdk job through PanelSdk.InitializeTcp against the panel stand-in.
/// </summary>
[Collection(PanelCollection.Name)]
public sealed class PanelSdkTests
{
    /// <summary>
    /// xUnit passes the collection's single PanelFixture to every test instance, so state changed
    /// in one test is seen by the others.
    /// </summary>
    private readonly PanelFixture fixture;

    public PanelSdkTests(PanelFixture fixture)
    {
        this.fixture = fixture;
    }

    [Fact]
    public void Connect_LoadsBothPanelsAndReachesConnect()
    {
        // These events were drained while the fixture waited for the first full state of both
        // panels. They therefore show the states the panels start with, which later tests change:
        // zone 2 of panel 1 in Alarm and device 2 of panel 1 with the Defect flag.
        Assert.True(fixture.Connected);
        Assert.Equal(EMonitoringState.Connect, fixture.Sdk.GetMonitoringState());
        var events = fixture.Events;
        Assert.Contains(events.OfType<PanelEvent>(), item => item.Address == 2 && item.Serial == PanelFixture.SecondSerial);
        Assert.Contains(events.OfType<ZoneEvent>(), item => item is { PanelAddress: 1, ZoneAddress: 2, NewState: EZoneState.Alarm });
        Assert.Contains(events.OfType<ZoneEvent>(), item => item is { PanelAddress: 1, ZoneAddress: 3, NewState: EZoneState.AutoOff, IsDefect: true });
        Assert.Contains(events.OfType<DeviceEvent>(), item => item is { PanelAddress: 1, DeviceAddress: 2, NewState: EDeviceState.Ok, NewFlag: EDeviceFlag.Defect });
        Assert.Contains(events.OfType<DeviceEvent>(), item => item is { PanelAddress: 2, DeviceAddress: 2, NewState: EDeviceState.ExitOff });
        Assert.Contains(events.OfType<FlagEvent>(), item => item.Flags == 0);
    }

    [Fact]
    public void ZoneCommands_ChangeComesBackThroughChangePoll()
    {
        // Panel 2, zone 1. The change is looked for as a ZoneEvent with the new state and as a
        // ZoneMessage from the panel log. The EvsysBlockZone check is not awaited and relies on
        // that message having been drained during the ZoneMessage wait. The lowest flag bit must
        // also appear on some FlagEvent.
        Assert.True(fixture.Sdk.BlockZone(2, 1));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 1, NewState: EZoneState.Blocked })));
        Assert.True(fixture.WaitFor(() => fixture.Messages.OfType<ZoneMessage>().Any(item => item is { PanelAddress: 2, ZoneAddress: 1, State: EZoneState.Blocked })));
        Assert.Contains(fixture.Messages.OfType<SystemMessage>(), item => item.Type == ESystemMessageType.EvsysBlockZone && item.PanelAddress == 2);
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<FlagEvent>().Any(item => (item.Flags & 1) != 0)));

        Assert.True(fixture.Sdk.UnblockZone(2, 1));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 1, OldState: EZoneState.Blocked, NewState: EZoneState.AutoOn })));

        // Zone 2 of panel 2 goes through the start sequence: auto off, which also sets AutoOff on
        // the panel's state, then delayed start, pause, start without delay, and back to auto on.
        // The last step is confirmed only by an EvsysAutoOn system message.
        Assert.True(fixture.Sdk.AutoOffZone(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 2, NewState: EZoneState.AutoOff })));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<PanelEvent>().Any(item => item.Address == 2 && item.NewStates.HasFlag(EPanelState.AutoOff))));
        Assert.True(fixture.Sdk.DelayedStartZone(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 2, NewState: EZoneState.DelayCountdown })));
        Assert.True(fixture.Sdk.SuspendLaunchZone(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 2, NewState: EZoneState.PauseCountdown })));
        Assert.True(fixture.Sdk.StartWithoutDelayZone(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 2, NewState: EZoneState.StartSuccess })));
        Assert.True(fixture.Sdk.AutoOnZone(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Messages.OfType<SystemMessage>().Any(item => item.Type == ESystemMessageType.EvsysAutoOn)));
    }

    [Fact]
    public void DeviceCommands_ChangeComesBackThroughChangePoll()
    {
        // Device commands follow the same pattern. Unblocking is confirmed by a Block-to-Ok
        // change, and switching exit 2 off by an ExitActive-to-ExitOff change, so older events do
        // not satisfy the wait.
        Assert.True(fixture.Sdk.BlockDevice(2, 1));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 2, DeviceAddress: 1, NewState: EDeviceState.Block })));
        Assert.True(fixture.WaitFor(() => fixture.Messages.OfType<DeviceMessage>().Any(item => item is { PanelAddress: 2, DeviceAddress: 1, State: EDeviceState.Block })));
        Assert.True(fixture.Sdk.UnblockDevice(2, 1));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 2, DeviceAddress: 1, OldState: EDeviceState.Block, NewState: EDeviceState.Ok })));

        Assert.True(fixture.Sdk.TurnOnDevice(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 2, DeviceAddress: 2, NewState: EDeviceState.ExitActive })));
        Assert.True(fixture.Sdk.TurnOffDevice(2, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 2, DeviceAddress: 2, OldState: EDeviceState.ExitActive, NewState: EDeviceState.ExitOff })));

        // ResetDevice on panel 1, device 2, clears the Defect flag it had from the start. Only the
        // Defect-to-None change counts.
        Assert.True(fixture.Sdk.ResetDevice(1, 2));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 1, DeviceAddress: 2, OldFlag: EDeviceFlag.Defect, NewFlag: EDeviceFlag.None })));
    }

    [Fact]
    public void ResetAll_ResetsTheZoneInAlarm()
    {
        // After ResetAll, zone 2 of panel 1 must go from Alarm to AutoOn. The panel must also
        // report AlarmCount 0 with Fire cleared. The EvsysResetAlarm check is not awaited.
        Assert.True(fixture.Sdk.ResetAll());
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 1, ZoneAddress: 2, OldState: EZoneState.Alarm, NewState: EZoneState.AutoOn })));
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<PanelEvent>().Any(item => item is { Address: 1, AlarmCount: 0 } && !item.NewStates.HasFlag(EPanelState.Fire))));
        Assert.Contains(fixture.Messages.OfType<SystemMessage>(), item => item.Type == ESystemMessageType.EvsysResetAlarm);
    }

    [Fact]
    public void NewLogEntriesOfThePanel_ArriveAsLiveMessages()
    {
        // A condition that holds at once just drains what is already queued, so the count below
        // includes everything received so far.
        fixture.WaitFor(() => true);
        var before = fixture.Messages.OfType<ZoneMessage>().Count(item => item is { PanelAddress: 1, ZoneAddress: 2 });

        // The panel logs the zone report; its state is unchanged, so only the live read of the
        // panel's log can bring a new zone message.
        Assert.True(fixture.Sdk.GetAlarmMessageZone(1, 2));

        // The count must grow past the earlier value within 20 seconds.
        Assert.True(fixture.WaitFor(() => fixture.Messages.OfType<ZoneMessage>().Count(item => item is { PanelAddress: 1, ZoneAddress: 2 }) > before, 20));
    }

    [Fact]
    public void GetVersions_GivesVersionAndFormatOfEachPanel()
    {
        // Each item pairs the panel's serial with two numbers, and the expected ones are those the
        // server reports for the second panel.
        var versions = fixture.Sdk.GetVersions(new List<uint> { PanelFixture.SecondSerial }).ToList();

        Assert.Equal((21u, PanelFixture.SecondSerial, 4u), Assert.Single(versions));
    }

    [Fact]
    public void GetDeviceSerials_ReadsTheDeviceListOfAPanel()
    {
        var serials = fixture.Sdk.GetDeviceSerials(PanelFixture.MainSerial).ToList();

        // The expected items are (serial, byte) pairs from the main panel. Ordering by serial
        // makes the comparison independent of the order in which they arrive.
        Assert.Equal(new[] { (100101u, (byte)0x19), (9000102u, (byte)0x1E), (15000103u, (byte)0x05) }, serials.OrderBy(item => item.serial));
    }

    [Fact]
    public void GetDeviceType_BySerial_GivesTheDeviceType()
    {
        Assert.Equal(16, fixture.Sdk.GetDeviceType(PanelFixture.SecondSerial));
    }

    [Fact]
    public void GetAccessKey_GivesTheKeyBytesReversedAsHex()
    {
        Assert.Equal("0807060504030201", fixture.Sdk.GetAccessKey(PanelFixture.MainSerial));
    }

    [Fact]
    public void CheckDuplicate_FollowsTheChainFromTheMainPanel()
    {
        // CheckDuplicate walks the chain from the main panel. Each entry's NextSerial is the
        // serial at the next address, and 0 ends the chain at the keyboard.
        var panels = fixture.Sdk.CheckDuplicate();

        // The main serial 0x9DABC5 has the top bit set in each of its bytes: it is read from the
        // 7-bit handshake bytes and then found again in the 8-bit panel info.
        var main = Assert.Single(panels, item => item.Address == 1);
        Assert.Equal(PanelFixture.MainSerial, main.Serial);
        Assert.Equal(PanelFixture.SecondSerial, main.NextSerial);
        var second = Assert.Single(panels, item => item.Address == 2);
        Assert.Equal(PanelFixture.SecondSerial, second.Serial);
        Assert.Equal(PanelFixture.KeyboardSerial, second.NextSerial);
        var keyboard = Assert.Single(panels, item => item.Address == 3);
        Assert.Equal(PanelFixture.KeyboardSerial, keyboard.Serial);
        Assert.Equal(0u, keyboard.NextSerial);
    }

    [Fact]
    public void SetTime_SetsThePanelClock()
    {
        var time = new DateTime(2030, 5, 6, 7, 8, 9);

        // The server clock is read back through Stub.Read and only has to land within 5 seconds of
        // the set time, within a 2-second wait.
        Assert.True(fixture.Sdk.SetTime(time));

        Assert.True(fixture.WaitFor(() => Math.Abs((fixture.Stub.Read(item => item.Now) - time).TotalSeconds) < 5, 2));
        Assert.Contains(fixture.Messages.OfType<SystemMessage>(), item => item.Type == ESystemMessageType.EvsysTimeChange);
        // Read runs the lambda against the server state. Here it resets ClockOffset so later tests
        // see the server clock at the current time again.
        fixture.Stub.Read(item => item.ClockOffset = TimeSpan.Zero);
    }

    [Fact]
    public void StartLoadEvent_ByCount_LoadsThatManyNewestFirst()
    {
        // Loading runs in the background. The return to Connect is taken as the end of the load,
        // after which the 10 archive messages of panel 2 must be newest first and include both
        // zone and device messages.
        fixture.Sdk.StartLoadEvent(2, 10);

        Assert.True(fixture.WaitFor(() => fixture.Sdk.GetMonitoringState() == EMonitoringState.Connect, 15));
        var messages = fixture.Sdk.GetArchiveMessages().Select(item => item.Event).ToList();
        Assert.Equal(10, messages.Count);
        Assert.Equal(messages.OrderByDescending(item => item.DateTime), messages);
        Assert.Contains(messages, item => item is ZoneMessage { PanelAddress: 2 });
        Assert.Contains(messages, item => item is DeviceMessage { PanelAddress: 2 });
    }

    [Fact]
    public void StartLoadEvent_ByDate_LoadsBackToTheDate()
    {
        var from = DateTime.Now.AddDays(-2);

        // Loading by date must return only messages no older than the given point, and at least 7
        // of them.
        fixture.Sdk.StartLoadEvent(1, from);

        Assert.True(fixture.WaitFor(() => fixture.Sdk.GetMonitoringState() == EMonitoringState.Connect, 15));
        var messages = fixture.Sdk.GetArchiveMessages().Select(item => item.Event).ToList();
        Assert.All(messages, item => Assert.True(item.DateTime >= from));
        Assert.True(messages.Count >= 7);
    }

    [Fact]
    public void GetEvents_OfDays_ReturnsTheArchiveBackToThatDay()
    {
        var from = DateTime.Now.Date.AddDays(-1);

        // GetEvents returns its result directly. With 1 as the second argument, the lower bound
        // checked is midnight at the start of the previous day, and the SDK must already be in
        // Connect again when it returns.
        var messages = fixture.Sdk.GetEvents(2, 1).Select(item => item.Event).ToList();

        Assert.All(messages, item => Assert.True(item.DateTime >= from));
        Assert.True(messages.Count >= 4);
        Assert.Equal(EMonitoringState.Connect, fixture.Sdk.GetMonitoringState());
    }

    [Fact]
    public void GetAnalogValue_GivesTheReadingsOfADevice()
    {
        var values = fixture.Sdk.GetAnalogValue(1, 1);

        // The readings come back keyed by EAnalogType and must match the values the server holds
        // for device 1 on panel 1.
        Assert.Equal(24, values[EAnalogType.Temp]);
        Assert.Equal(3, values[EAnalogType.Smoke]);
        Assert.Equal(7, values[EAnalogType.Dustiness]);
    }

    [Fact]
    public void GetFirmwareBoardVersionValue_GivesFirmwareAndBoard()
    {
        Assert.Equal(((byte)11, (byte)2), fixture.Sdk.GetFirmwareBoardVersionValue(1, 2));
    }

    [Fact]
    public void UpdateName_OfDeviceZoneAndPanel_GivesCp1251Names()
    {
        // Names arrive as events: the TextForLoaded field of a DeviceEvent, ZoneEvent or
        // PanelEvent. They must be decoded from CP1251 into the Cyrillic strings compared here.
        fixture.Sdk.UpdateNameDevice(1, 3);
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 1, DeviceAddress: 3, TextForLoaded: "Модуль реле 3" })));
        fixture.Sdk.UpdateNameZone(1, 2);
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 1, ZoneAddress: 2, TextForLoaded: "Зона 2 Склад" })));
        fixture.Sdk.UpdateNamePanel(2);
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<PanelEvent>().Any(item => item is { Address: 2, TextForLoaded: "Пульт этажа 2" })));
    }

    [Fact]
    public void UpdateElementsName_LoadsEveryNameOfAPanel()
    {
        fixture.Sdk.UpdateElementsName(2);

        // The wait needs both the return to Connect and one of the zone names of panel 2. The
        // device names are then checked without waiting.
        Assert.True(fixture.WaitFor(() => fixture.Sdk.GetMonitoringState() == EMonitoringState.Connect &&
                                          fixture.Events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, ZoneAddress: 2, TextForLoaded: "Этаж 2 Серверная" })));
        Assert.Contains(fixture.Events.OfType<DeviceEvent>(), item => item is { PanelAddress: 2, DeviceAddress: 1, TextForLoaded: "ИП дымовой 21" });
        Assert.Contains(fixture.Events.OfType<DeviceEvent>(), item => item is { PanelAddress: 2, DeviceAddress: 2, TextForLoaded: "Оповещатель 22" });
    }

    [Fact]
    public void CollectDeviceType_LoadsEveryDeviceTypeOfAPanel()
    {
        fixture.Sdk.StartCollectDeviceType(2);

        // Type collection for panel 2 is awaited the same way.
        Assert.True(fixture.WaitFor(() => fixture.Sdk.GetMonitoringState() == EMonitoringState.Connect &&
                                          fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 2, DeviceAddress: 2, DeviceType: EPollerDeviceType.AVO })));
        Assert.Contains(fixture.Events.OfType<DeviceEvent>(), item => item is { PanelAddress: 2, DeviceAddress: 1, DeviceType: EPollerDeviceType.IPD });

        // GetDeviceType with a panel and a device address asks for one device's type, which also
        // arrives as a DeviceEvent.
        fixture.Sdk.GetDeviceType(1, 3);
        Assert.True(fixture.WaitFor(() => fixture.Events.OfType<DeviceEvent>().Any(item => item is { PanelAddress: 1, DeviceAddress: 3, DeviceType: EPollerDeviceType.AMR })));
    }
}
