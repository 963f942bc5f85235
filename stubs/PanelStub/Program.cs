// Stand-in for the fire panel device (see Server.cs): `dotnet run --project stubs/PanelStub -- <port>`
// listens on 127.0.0.1:<port> until Ctrl+C.
using PanelStub;

if (args.Length < 1 || !int.TryParse(args[0], out var port))
{
    Console.Error.WriteLine("usage: PanelStub <port>");
    return 2;
}

using var server = Server.Start(port);
Console.WriteLine($"Panel stand-in listening on 127.0.0.1:{server.Port}");
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) =>
{
    e.Cancel = true;
    stop.Set();
};
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();
return 0;
