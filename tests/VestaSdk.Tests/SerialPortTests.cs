using System.Diagnostics;
using PanelStub;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;

namespace VestaSdk.Tests;

/// <summary>
/// PanelSdk.Initialize over a serial port: socat links a pseudo-terminal to the panel stand-in.
/// </summary>
public sealed class SerialPortTests
{
    [Fact]
    public void Initialize_OverSerialPort_ReachesConnect()
    {
        var socatPath = new[] { "/usr/bin/socat", "/bin/socat", "/usr/local/bin/socat" }.FirstOrDefault(File.Exists);
        if (socatPath == null)
        {
            // socat is a system package (.ci/run installs it); without it there is no pseudo-terminal.
            Console.WriteLine("SKIPPED Initialize_OverSerialPort_ReachesConnect: socat is not installed");
            return;
        }

        using var stub = Server.Start();
        // A fresh GUID keeps parallel runs from sharing a link path.
        var link = Path.Combine(Path.GetTempPath(), $"vesta-panel-{Guid.NewGuid():N}");
        using var socat = Process.Start(new ProcessStartInfo(socatPath,
            $"pty,link={link},raw,echo=0,waitslave tcp:127.0.0.1:{stub.Port}") { UseShellExecute = false })!;
        try
        {
            var end = DateTime.Now.AddSeconds(5);
            // socat creates the link asynchronously, so this waits up to five seconds for it to
            // appear.
            while (!File.Exists(link) && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }

            using var sdk = new PanelSdk();
            Assert.True(sdk.Initialize(link, 0, new SilentLogger(), 120));

            var events = new List<Event>();
            end = DateTime.Now.AddSeconds(40);
            // The loop ends as soon as the state is Connect and both zone events have been
            // collected, or after 40 seconds, whichever comes first.
            while (DateTime.Now < end && !(sdk.GetMonitoringState() == EMonitoringState.Connect &&
                                           events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 2, NewState: not null }) &&
                                           events.OfType<ZoneEvent>().Any(item => item is { PanelAddress: 1, ZoneAddress: 2, NewState: not null })))
            {
                // Events are accumulated because each GetEvents call returns only what arrived
                // since the previous call.
                events.AddRange(sdk.GetEvents().Select(item => item.Event));
                Thread.Sleep(50);
            }

            Assert.Equal(EMonitoringState.Connect, sdk.GetMonitoringState());
            Assert.Contains(events.OfType<ZoneEvent>(), item => item is { PanelAddress: 1, ZoneAddress: 2, NewState: EZoneState.Alarm });
            Assert.Contains(events.OfType<ZoneEvent>(), item => item is { PanelAddress: 2, NewState: not null });
        }
        finally
        {
            if (!socat.HasExited)
            {
                socat.Kill();
            }

            // Deletion runs even when an assert fails, so the temp directory gets no stale links.
            File.Delete(link);
        }
    }

    [Fact]
    public async Task Answer_ArrivingAfterTheFirstPoll_IsWaitedFor()
    {
        var socatPath = new[] { "/usr/bin/socat", "/bin/socat", "/usr/local/bin/socat" }.FirstOrDefault(File.Exists);
        if (socatPath == null)
        {
            Console.WriteLine("SKIPPED Answer_ArrivingAfterTheFirstPoll_IsWaitedFor: socat is not installed");
            return;
        }

        var link = Path.Combine(Path.GetTempPath(), $"vesta-port-{Guid.NewGuid():N}");
        using var socat = Process.Start(new ProcessStartInfo(socatPath,
            $"pty,link={link},raw,echo=0 pty,link={link}-panel,raw,echo=0") { UseShellExecute = false })!;
        try
        {
            var end = DateTime.Now.AddSeconds(5);
            while (!(File.Exists(link) && File.Exists(link + "-panel")) && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }

            // The panel side answers a change poll 300 ms late, with a frame whose XOR is 0.
            using var panel = File.Open(link + "-panel", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            var frame = new List<byte> { 0x81, 0x01, 0x80 };
            var answering = Task.Run(() =>
            {
                // The event poll is three bytes; reading them first makes the delay start only
                // after the poll has been sent.
                panel.ReadExactly(new byte[3]);
                Thread.Sleep(300);
                panel.Write(frame.ToArray());
                panel.Flush();
            });
            using var commander = new SerialCommander(link, new SilentLogger());

            // Equality with the whole frame shows SendAndReceive kept reading past the 300 ms gap
            // instead of returning what it had at first.
            Assert.Equal(frame, commander.SendAndReceive(CommandHelper.GetEventCommand(1)));
            // Awaiting surfaces any exception from the answering task, such as a failed read.
            await answering;
        }
        finally
        {
            if (!socat.HasExited)
            {
                socat.Kill();
            }

            File.Delete(link);
            File.Delete(link + "-panel");
        }
    }
}
