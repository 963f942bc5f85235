using PanelStub;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace VestaSdk.Tests;

/// <summary>
/// One panel stand-in on a free port and one PanelSdk connected to it over TCP, shared by the
/// tests of the collection. Events and messages are drained into lists so that each test can look
/// for what its command caused.
/// </summary>
public sealed class PanelFixture : IDisposable
{
    public const uint MainSerial = 15903941;
    public const uint SecondSerial = 15900202;
    public const uint KeyboardSerial = 10200303;

    public PanelFixture()
    {
        Stub = Server.Start();
        Sdk = new PanelSdk();
        Connected = Sdk.InitializeTcp("127.0.0.1", Stub.Port, 0, new SilentLogger(), 120);
        // Connected once every zone of both panels has reported a state.
        WaitFor(() => Sdk.GetMonitoringState() == EMonitoringState.Connect &&
                      Events.OfType<ZoneEvent>().Where(item => item.NewState != null)
                          .Select(item => (item.PanelAddress, item.ZoneAddress)).Distinct().Count() == 5, 30);
    }

    public Server Stub { get; }

    public PanelSdk Sdk { get; }

    public bool Connected { get; }

    public List<Event> Events { get; } = new();

    public List<Message> Messages { get; } = new();

    /// <summary>
    /// Waits (polling every 50 ms) until the condition holds over the events and messages drained
    /// so far; false on timeout.
    /// </summary>
    public bool WaitFor(Func<bool> condition, int seconds = 10)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            Events.AddRange(Sdk.GetEvents().Select(item => item.Event));
            Messages.AddRange(Sdk.GetMessages().Select(item => item.Event));
            if (condition())
            {
                return true;
            }

            Thread.Sleep(50);
        }

        return false;
    }

    public void Dispose()
    {
        Sdk.Dispose();
        Stub.Dispose();
    }
}

[CollectionDefinition(Name)]
public sealed class PanelCollection : ICollectionFixture<PanelFixture>
{
    public const string Name = "panel";
}

internal sealed class SilentLogger : ILogger
{
    public void Info(string message) { }
    public void Warn(string message) { }
    public void Error(string message) { }
    public void Exception(Exception exception) { }
    public void Debug(string message) { }
}
