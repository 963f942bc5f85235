/*
 * Connects the Monitoring main window view model to session.Server and checks the resulting
 * element tree. It covers an Ethernet connection through Session.Start and an RS485 connection
 * through a socat pty linked to the server's TCP port. It also checks that the tree is cleared
 * after a disconnect. One test shortens the SDK's time to live by reflection on private fields, so
 * panels that keep reporting must stay connected past it.
 */
using System.Diagnostics;
using System.Reflection;
using Avalonia.Headless.XUnit;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

public class ConnectionTests
{
    [AvaloniaFact]
    public async Task Ethernet_connection_shows_the_tree_with_states_and_counters()
    {
        using var session = await Session.Start();
        var vm = session.Vm;

        Assert.True(vm.IsConnect);
        // At connect the tree holds three panels, and Zone1.2 under Panel1 is in alarm.
        Assert.Equal(3, vm.Elements.OfType<PanelElement>().Count());
        Assert.Equal(EZoneState.Alarm, session.Element<ZoneElement>("Zone1.2").State);
        Assert.Equal("Panel1", session.Element<ZoneElement>("Zone1.2").ParentId);
        // The serial shown for Panel1 must match the one the server's installation holds.
        Assert.Equal(session.Server.Read(installation => installation.Main.Serial).ToString(), session.Element<PanelElement>("Panel1").Serial);
        // The single alarm comes from Zone1.2, and the counter takes the red priority colour.
        Assert.Equal(1, vm.AlarmCount);
        Assert.Equal(VestaElement.StatusPriorityDic[EPriority.Red], vm.AlarmCountFill);
        Assert.Equal(2, vm.DefectCount);
        Assert.Equal(1, vm.AutoOffCount);
        Assert.Equal(0, vm.DisableCount);
        Assert.Equal(VestaElement.StatusPriorityDic[EPriority.Red], session.Element<ZoneElement>("Zone1.2").Color);
    }

    [AvaloniaFact]
    public async Task Chain_panel_and_keyboard_stay_connected_past_the_time_to_live()
    {
        using var session = await Session.Start();
        // The program connects with a timeToLive of 120 s, which the SDK's monitoring keeps in a
        // field: shortened here to 20 s. Its watch looks first 30 s after connecting, then every
        // 10 s, so a unit that stops reporting is NotConnect after about 40 s.
        const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        // SDK is static, hence GetValue(null); panelMonitoring and timeToLive are instance fields,
        // reached with the same flags.
        var sdk = typeof(MainWindowViewModel).GetField("SDK", hidden)!.GetValue(null)!;
        var monitoring = sdk.GetType().GetField("panelMonitoring", hidden)!.GetValue(sdk)!;
        monitoring.GetType().GetField("timeToLive", hidden)!.SetValue(monitoring, 20);

        // Waiting 55 s passes the roughly 40 s after which a silent unit would be NotConnect, so
        // connected states here show the units kept reporting.
        var end = DateTime.UtcNow.AddSeconds(55);
        // Until serves as a plain timer here; its 60 s limit sits above the 55 s wait.
        await Session.Until(() => DateTime.UtcNow > end, 60);

        Assert.False(session.Element<PanelElement>("Panel2").State.HasFlag(EPanelState.NotConnect));
        Assert.Equal(EZoneState.AutoOn, session.Element<ZoneElement>("Zone2.1").State);
        Assert.False(session.Element<PanelElement>("Panel1").State.HasFlag(EPanelState.NotConnect));
        Assert.False(session.Element<PanelElement>("Panel3").State.HasFlag(EPanelState.NotConnect));
    }

    [AvaloniaFact]
    public async Task Rs485_connection_through_a_pty_shows_the_tree()
    {
        using var session = await Session.Start(connect: false);
        // The process id in the link name keeps separate test processes from sharing a pty path.
        var link = Path.Combine(Path.GetTempPath(), $"vesta-pty-{Environment.ProcessId}");
        using var socat = Process.Start(new ProcessStartInfo("socat",
            $"pty,link={link},raw,echo=0 tcp:127.0.0.1:{session.Server.Port}") { UseShellExecute = false })!;
        try
        {
            // socat creates the link on its own schedule, so the port is not used until the link
            // exists.
            await Session.Until(() => File.Exists(link));
            var vm = session.Vm;
            vm.EConnect = EConnect.RS485;
            vm.ComPort = link;
            vm.ConnectCommand.Execute(null);

            // The connected state plus all five zones marks the tree as fully loaded; the wait
            // allows up to 40 s.
            await Session.Until(() => vm.State == EMonitoringState.Connect && vm.Elements.OfType<ZoneElement>().Count() == 5, 40);
            Assert.Equal(3, vm.Elements.OfType<PanelElement>().Count());
        }
        finally
        {
            // Runs in finally so the connection and socat end even when a wait times out.
            session.Vm.DisconnectCommand.Execute(null);
            socat.Kill();
        }
    }

    [AvaloniaFact]
    public async Task Disconnect_clears_the_tree_events_and_status()
    {
        using var session = await Session.Start();
        var vm = session.Vm;

        // Disconnect must leave no elements, events, alarm count or status text behind.
        vm.DisconnectCommand.Execute(null);

        Assert.False(vm.IsConnect);
        Assert.Empty(vm.Elements);
        Assert.Empty(vm.Events);
        Assert.Equal(0, vm.AlarmCount);
        Assert.Equal(string.Empty, vm.MonitoringStatusText);
    }
}
