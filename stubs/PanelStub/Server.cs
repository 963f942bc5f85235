// Stand-in for the fire panel device that the SDK (VestaSdk) talks to over TCP or, through a
// socat pseudo-terminal, over a serial port. It listens on 127.0.0.1 and answers the SDK's frames
// from the simulated Installation: the handshake, the message frames (acknowledged, their answers
// queued), the change poll and every record kind the SDK reads. Nothing is canned: each answer is
// computed from the installation's state and the request. Frame bytes: see CommandHelper in the SDK.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PanelStub;

public sealed class Server : IDisposable
{
    private const int MaxFrame = 131;

    /// <summary>A panel that has sent nothing for this long reports its state on the next change poll.</summary>
    private static readonly TimeSpan ReportInterval = TimeSpan.FromSeconds(10);

    private readonly TcpListener listener;
    private readonly CancellationTokenSource cancel = new();
    private readonly object sync = new();
    private readonly Queue<List<byte>> changes = new();
    private readonly Dictionary<SimPanel, DateTime> lastReports = new();
    private readonly List<Socket> sockets = new();
    private byte answerSeq;
    private List<byte>? current;

    static Server()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    private Server(int port, Installation installation)
    {
        Installation = installation;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        _ = Task.Run(AcceptLoop);
    }

    /// <summary>
    /// Starts a stand-in on 127.0.0.1:port (0 = any free port, see Port) with the default
    /// installation unless one is given.
    /// </summary>
    public static Server Start(int port = 0, Installation? installation = null)
    {
        return new Server(port, installation ?? Installation.CreateDefault());
    }

    public int Port { get; }

    public Installation Installation { get; }

    /// <summary>Runs an action on the installation under the server's lock.</summary>
    public T Read<T>(Func<Installation, T> read)
    {
        lock (sync)
        {
            return read(Installation);
        }
    }

    /// <summary>Stops listening and closes every open connection, so no frame is answered afterwards.</summary>
    public void Dispose()
    {
        cancel.Cancel();
        listener.Stop();
        lock (sockets)
        {
            sockets.ForEach(socket => socket.Close());
        }
    }

    private async Task AcceptLoop()
    {
        while (!cancel.IsCancellationRequested)
        {
            Socket socket;
            try
            {
                socket = await listener.AcceptSocketAsync(cancel.Token);
            }
            catch
            {
                return;
            }

            lock (sockets)
            {
                sockets.Add(socket);
            }

            _ = Task.Run(() => Serve(socket));
        }
    }

    private void Serve(Socket socket)
    {
        using var _ = socket;
        var buffer = new List<byte>();
        var chunk = new byte[1024];
        try
        {
            while (!cancel.IsCancellationRequested)
            {
                if (!socket.Poll(100_000, SelectMode.SelectRead))
                {
                    continue;
                }

                var read = socket.Receive(chunk);
                if (read == 0)
                {
                    return;
                }

                buffer.AddRange(chunk.Take(read));
                while (buffer.Count > 0)
                {
                    var length = FrameLength(buffer);
                    if (length == 0 && buffer.Count > 0 && IsCompleteIfQuiet(buffer) && !socket.Poll(5_000, SelectMode.SelectRead))
                    {
                        length = buffer.Count;
                    }

                    if (length == 0)
                    {
                        break;
                    }

                    if (length < 0)
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }

                    var frame = buffer.GetRange(0, length);
                    buffer.RemoveRange(0, length);
                    var answer = Answer(frame);
                    if (answer.Count > 0)
                    {
                        socket.Send(answer.ToArray());
                    }
                }
            }
        }
        catch (SocketException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }

    /// <summary>
    /// Length of the frame at the start of the buffer; 0 = not complete yet, -1 = not a frame start
    /// (reset filler or noise, dropped).
    /// </summary>
    private static int FrameLength(List<byte> buffer)
    {
        var first = buffer[0];
        if (first < 0x80)
        {
            var length = first switch { 1 => 1, 2 => 5, 3 => 7, 4 => 5, _ => -1 };
            return length <= buffer.Count ? length : 0;
        }

        if (buffer.Count < 2)
        {
            return 0;
        }

        if (buffer[1] is 2 or 3)
        {
            return buffer.Count >= 3 ? 3 : 0;
        }

        if (buffer[1] != 1)
        {
            return -1;
        }

        // A message frame has no length byte: its records are walked, and a byte equal to the XOR
        // of everything before it, with more bytes after it, is read as one more record.
        var p = 5;
        while (p < buffer.Count)
        {
            if (p + 1 < buffer.Count && buffer[p] >= 2)
            {
                p += buffer[p];
                continue;
            }

            if (p + 1 == buffer.Count)
            {
                return 0;
            }

            return -1;
        }

        return 0;
    }

    /// <summary>
    /// A message frame whose last received byte closes it (the whole frame XORs to 0) is complete
    /// once nothing more arrives.
    /// </summary>
    private static bool IsCompleteIfQuiet(List<byte> buffer)
    {
        if (buffer.Count < 6 || buffer[0] < 0x80 || buffer[1] != 1)
        {
            return false;
        }

        var p = 5;
        while (p < buffer.Count - 1)
        {
            if (buffer[p] < 2)
            {
                return false;
            }

            p += buffer[p];
        }

        return p == buffer.Count - 1 && Xor(buffer) == 0;
    }

    private List<byte> Answer(List<byte> frame)
    {
        lock (sync)
        {
            var main = Installation.Main;
            switch (frame[0])
            {
                case 1:
                    return new List<byte> { 1 }.Concat(SerialBytes(main.Serial)).ToList();
                case 2:
                    return SerialOf(frame) == main.Serial ? frame.Append(main.Address).ToList() : new List<byte>();
                case 3:
                    if (SerialOf(frame) != main.Serial || Xor(frame) != 0)
                    {
                        return new List<byte>();
                    }

                    main.Address = frame[5];
                    return frame;
                case 4:
                    return SerialOf(frame) == main.Serial
                        ? frame.Concat(new[] { main.Type, main.Version }).ToList()
                        : new List<byte>();
            }

            // Addressed frames: only the connected panel answers, and only to a frame that XORs to 0.
            if (frame[0] != 0x80 + main.Address || Xor(frame) != 0)
            {
                return new List<byte>();
            }

            // A change frame stays the current one while GetEvent is repeated (the SDK asks again when
            // a reply came late or broken); any other request shows that it was taken.
            if (frame[1] == 2)
            {
                if (current == null && changes.Count > 0)
                {
                    current = changes.Dequeue();
                }

                return current ?? Close(new List<byte> { (byte)(0x80 + main.Address), 1, main.Address, answerSeq++, 0 });
            }

            current = null;
            if (frame[1] == 3)
            {
                ReportSilentPanels();
                return Short(changes.Count > 0 ? (byte)1 : (byte)0);
            }

            var p = 5;
            while (p < frame.Count - 1)
            {
                var length = frame[p];
                Execute(frame[p + 1], frame.GetRange(p + 2, length - 2), frame[3]);
                p += length;
            }

            return Short(6);
        }
    }

    /// <summary>
    /// One record of a message frame: [length, command, data...].
    /// </summary>
    private void Execute(byte command, List<byte> data, byte seq)
    {
        switch (command)
        {
            case 0x11: // first package: a new session, every panel reports its state
                changes.Clear();
                current = null;
                foreach (var panel in Installation.Panels)
                {
                    Queue(panel, PanelState(panel), new List<byte> { 14, panel.Bits });
                }

                break;
            case 0x0C when data.Count == 3:
                ClientCommand(data[0], data[1], data[2]);
                break;
            case 0x0C when data.Count >= 4:
                SerialRequest(ReadUInt24(data, 0), data[3]);
                break;
            case 0x0F when data.Count == 4:
            {
                var panel = Installation.PanelBySerial(ReadUInt24(data, 0));
                if (panel != null)
                {
                    Queue(panel, PanelInfo(panel));
                }

                break;
            }
            case 0x0F when data.Count == 2:
            {
                var panel = Installation.PanelByAddress(data[0]);
                if (panel != null)
                {
                    Queue(panel, PanelConfig(panel));
                }

                break;
            }
            case 0x06:
                PerPanel(data, (panel, addresses) => Queue(panel, Group(4, addresses.Select(a => ZoneBytes(panel, a)))));
                break;
            case 0x07:
                PerPanel(data, (panel, addresses) => Queue(panel, Group(2, addresses.Select(a => DeviceBytes(panel, a)))));
                break;
            case 0x08:
                PerPanel(data, (panel, addresses) => Queue(panel, addresses.Chunk(5).Select(part =>
                    Group(9, part.Select(a => Text(a, panel.Address, panel.Devices.FirstOrDefault(d => d.Address == a)?.Name)))).ToArray()));
                break;
            case 0x0A:
                PerPanel(data, (panel, addresses) => Queue(panel, addresses.Chunk(5).Select(part =>
                    Group(11, part.Select(a => Text(a, 0, panel.Zones.FirstOrDefault(z => z.Address == a)?.Name)))).ToArray()));
                break;
            case 0x21:
                PerPanel(data, (panel, addresses) => Queue(panel, Group(34, addresses.Select(a =>
                    new List<byte> { a, panel.Address, panel.Devices.FirstOrDefault(d => d.Address == a)?.Type ?? 0 }))));
                break;
            case 0x1C when data.Count == 2:
            {
                var panel = Installation.PanelByAddress(data[0]);
                if (panel != null)
                {
                    Queue(panel, Group(29, new[] { Text(panel.Address, 0, panel.Name) }));
                }

                break;
            }
            case 0x16 when data.Count == 3:
            {
                var panel = Installation.PanelByAddress(data[0]);
                if (panel != null)
                {
                    Queue(panel, data[1] == 255 && data[2] == 255 ? ArchiveHeader(panel) : ArchiveBlock(panel, data[1] | (data[2] << 8)));
                }

                break;
            }
            case 0x18 when data.Count == 6:
                var time = new DateTime(2000 + data[5], data[4], data[3], data[2], data[1], data[0]);
                Installation.ClockOffset = time - DateTime.Now;
                AddEvent(Installation.Main, Installation.EvSystem, (byte)Installation.SysTimeChange, 0, Installation.Main.Address, 0);
                break;
            case 0x1A when data.Count == 2:
            {
                var device = Installation.PanelByAddress(data[1])?.Devices.FirstOrDefault(d => d.Address == data[0]);
                if (device != null)
                {
                    var content = new List<byte> { 25, device.Address, data[1], (byte)device.Analog.Count };
                    foreach (var (type, value) in device.Analog)
                    {
                        content.Add(type);
                        content.Add(value);
                    }

                    Queue(Installation.PanelByAddress(data[1])!, content);
                }

                break;
            }
            case 0x1E when data.Count == 2:
            {
                var device = Installation.PanelByAddress(data[1])?.Devices.FirstOrDefault(d => d.Address == data[0]);
                if (device != null)
                {
                    Queue(Installation.PanelByAddress(data[1])!, new List<byte> { 31, device.Address, data[1], device.Firmware, device.Board });
                }

                break;
            }
        }
    }

    /// <summary>
    /// Requests addressed by serial: 8 = device type, 9 = device list from memory, 10 = access key.
    /// </summary>
    private void SerialRequest(uint serial, byte subtype)
    {
        var panel = Installation.PanelBySerial(serial);
        if (panel == null)
        {
            return;
        }

        var serialBytes = new List<byte> { (byte)serial, (byte)(serial >> 8), (byte)(serial >> 16) };
        switch (subtype)
        {
            case 8:
                Queue(panel, new List<byte> { 32 }.Concat(serialBytes).Append(panel.Type).ToList());
                break;
            case 9:
            {
                var parts = panel.Devices.Chunk(20).ToList();
                for (var i = 0; i < parts.Count; i++)
                {
                    var memory = i == parts.Count - 1 ? 1023 : 64 * (i + 1);
                    var content = new List<byte> { 16, 7 }.Concat(serialBytes).Concat(new[] { (byte)memory, (byte)(memory >> 8) }).ToList();
                    foreach (var device in parts[i])
                    {
                        content.AddRange(new[] { (byte)device.Serial, (byte)(device.Serial >> 8), (byte)(device.Serial >> 16), device.Type, device.Address });
                    }

                    Queue(panel, content);
                }

                break;
            }
            case 10:
                Queue(panel, new List<byte> { 16, 9 }.Concat(serialBytes).Concat(panel.AccessKey).ToList());
                break;
        }
    }

    /// <summary>
    /// A live line keeps reporting: every unit on it (the chain panels and the keyboard too, which
    /// otherwise send only what a command asks for) that has sent nothing for ReportInterval reports its
    /// state, so the SDK, which marks a unit silent longer than its timeToLive NotConnect, keeps it connected.
    /// </summary>
    private void ReportSilentPanels()
    {
        foreach (var panel in Installation.Panels.Where(p => DateTime.Now - lastReports.GetValueOrDefault(p) > ReportInterval))
        {
            Queue(panel, PanelState(panel));
        }
    }

    /// <summary>
    /// A command of the operator: [code, zone or device, panel]; panel 0 means every panel.
    /// </summary>
    private void ClientCommand(byte code, byte address, byte panelAddress)
    {
        var panels = panelAddress == 0 ? Installation.Panels : Installation.Panels.Where(p => p.Address == panelAddress).ToList();
        foreach (var panel in panels)
        {
            var zones = panel.Zones.Where(z => address == 0 || z.Address == address).ToList();
            var device = panel.Devices.FirstOrDefault(d => d.Address == address);
            var changedZones = new List<SimZone>();
            var changedDevices = new List<SimDevice>();
            switch (code)
            {
                case 0:
                    foreach (var zone in zones.Where(z => z.State is >= Installation.ZoneAttention and <= Installation.ZoneStarted))
                    {
                        zone.State = zone.Auto ? Installation.ZoneAutoOn : Installation.ZoneAutoOff;
                        zone.Parameter = 0;
                        changedZones.Add(zone);
                    }

                    if (address == 0)
                    {
                        foreach (var item in panel.Devices.Where(d => (d.Flag & Installation.FlagAlarm) != 0 || d.State is Installation.DeviceAlarm or Installation.DeviceFireIp))
                        {
                            item.Flag &= unchecked((byte)~Installation.FlagAlarm);
                            item.State = item.State is Installation.DeviceAlarm or Installation.DeviceFireIp ? Installation.DeviceOk : item.State;
                            changedDevices.Add(item);
                        }
                    }

                    break;
                case 1: // the zone's report again (with no zone: every zone in alarm)
                    changedZones.AddRange(address != 0 ? zones : zones.Where(z => z.State is Installation.ZoneAlarm or Installation.ZoneAlarmAutoOff));
                    break;
                case 2:
                    changedZones.AddRange(panel.Zones.Where(z => z.Defect));
                    changedDevices.AddRange(panel.Devices.Where(d => (d.Flag & Installation.FlagDefect) != 0));
                    break;
                case 3:
                case 4:
                    foreach (var zone in zones)
                    {
                        zone.Auto = code == 3;
                        zone.State = zone.State switch
                        {
                            Installation.ZoneAutoOff or Installation.ZoneAutoOn => zone.Auto ? Installation.ZoneAutoOn : Installation.ZoneAutoOff,
                            Installation.ZoneAlarm or Installation.ZoneAlarmAutoOff => zone.Auto ? Installation.ZoneAlarm : Installation.ZoneAlarmAutoOff,
                            _ => zone.State
                        };
                        changedZones.Add(zone);
                    }

                    AddEvent(panel, Installation.EvSystem, (byte)(code == 3 ? Installation.SysAutoOn : Installation.SysAutoOff), 0, panel.Address, 0);
                    break;
                case 5:
                    changedZones.AddRange(SetZones(zones, Installation.ZoneDelay));
                    break;
                case 6:
                    changedZones.AddRange(SetZones(zones, Installation.ZoneStarted));
                    break;
                case 7:
                    changedZones.AddRange(SetZones(zones.Where(z => z.State is Installation.ZoneDelay or Installation.ZoneAlarm), Installation.ZonePause));
                    break;
                case 8:
                    changedZones.AddRange(SetZones(zones, Installation.ZoneBlocked));
                    break;
                case 9:
                    foreach (var zone in zones.Where(z => z.State == Installation.ZoneBlocked))
                    {
                        zone.State = zone.Auto ? Installation.ZoneAutoOn : Installation.ZoneAutoOff;
                        changedZones.Add(zone);
                    }

                    break;
                case 10 when device != null && device.State != Installation.DeviceBlock:
                    device.StateBeforeBlock = device.State;
                    device.State = Installation.DeviceBlock;
                    changedDevices.Add(device);
                    break;
                case 11 when device?.State == Installation.DeviceBlock:
                    device.State = device.StateBeforeBlock;
                    changedDevices.Add(device);
                    break;
                case 12:
                    panel.SoundOff = true;
                    break;
                case 14 when device != null:
                    device.Flag = 0;
                    device.State = device.State is Installation.DeviceAlarm or Installation.DeviceFireIp ? Installation.DeviceOk : device.State;
                    changedDevices.Add(device);
                    break;
                case 15 when device != null:
                    device.State = Installation.DeviceExitActive;
                    changedDevices.Add(device);
                    break;
                case 16 when device != null:
                    device.State = Installation.DeviceExitOff;
                    changedDevices.Add(device);
                    break;
            }

            foreach (var zone in changedZones)
            {
                AddEvent(panel, Installation.EvZone, zone.Address, panel.Address, ZoneByte(zone), zone.Parameter);
            }

            foreach (var item in changedDevices)
            {
                AddEvent(panel, Installation.EvDevice, item.Address, panel.Address, (byte)(item.State | item.Flag), item.Parameter);
            }

            var records = new List<List<byte>>();
            if (changedZones.Count > 0)
            {
                records.Add(Group(3, changedZones.Select(z => ZoneBytes(panel, z.Address))));
            }

            if (changedDevices.Count > 0)
            {
                records.Add(Group(1, changedDevices.Select(d => DeviceBytes(panel, d.Address))));
            }

            records.Add(PanelState(panel));
            Queue(panel, records.ToArray());
        }
    }

    private static IEnumerable<SimZone> SetZones(IEnumerable<SimZone> zones, byte state)
    {
        var list = zones.ToList();
        list.ForEach(zone => zone.State = state);
        return list;
    }

    private void AddEvent(SimPanel panel, byte type, byte a, byte b, byte c, byte d)
    {
        panel.Archive.Add(new SimEvent(type, Installation.Now, a, b, c, d));
    }

    private static List<byte> PanelState(SimPanel panel)
    {
        var zones = panel.Zones;
        var states = 0;
        states |= zones.Any(z => z.State is Installation.ZoneAlarm or Installation.ZoneAlarmAutoOff) ? 1 : 0;
        states |= zones.Any(z => z.State == Installation.ZoneStarted) ? 2 : 0;
        states |= zones.Any(z => z.State == Installation.ZonePause) ? 4 : 0;
        states |= zones.Any(z => !z.Auto) ? 8 : 0;
        states |= zones.Any(z => z.State == Installation.ZoneAttention) ? 16 : 0;
        var flags = (zones.Any(z => z.State == Installation.ZoneBlocked) ? 1 : 0) |
                    (panel.Devices.Any(d => d.State == Installation.DeviceBlock) ? 2 : 0) |
                    (panel.SoundOff ? 4 : 0);
        var alarm = zones.Count(z => z.State is Installation.ZoneAlarm or Installation.ZoneAlarmAutoOff);
        var defect = zones.Count(z => z.Defect) + panel.Devices.Count(d => (d.Flag & Installation.FlagDefect) != 0);
        var blocked = zones.Count(z => z.State == Installation.ZoneBlocked) + panel.Devices.Count(d => d.State == Installation.DeviceBlock);
        return new List<byte>
        {
            5, (byte)panel.Serial, (byte)(panel.Serial >> 8), (byte)(panel.Serial >> 16), (byte)states, (byte)(states >> 8),
            (byte)flags, (byte)(flags >> 8), (byte)alarm, (byte)defect, (byte)blocked, panel.Bits
        };
    }

    private List<byte> PanelInfo(SimPanel panel)
    {
        return new List<byte>
        {
            16, 6, (byte)panel.Serial, (byte)(panel.Serial >> 8), (byte)(panel.Serial >> 16), panel.Type, 0, panel.Format, 0,
            panel.Version, 0, (byte)panel.NextSerial, (byte)(panel.NextSerial >> 8), (byte)(panel.NextSerial >> 16)
        };
    }

    /// <summary>[21, zone bytes, device bytes, zone bitmask, device bitmask]; bit b of byte i = address 8i+b+1.</summary>
    private static List<byte> PanelConfig(SimPanel panel)
    {
        var zoneMask = Mask(panel.Zones.Select(z => z.Address));
        var deviceMask = Mask(panel.Devices.Select(d => d.Address));
        return new List<byte> { 21, (byte)zoneMask.Count, (byte)deviceMask.Count }.Concat(zoneMask).Concat(deviceMask).ToList();
    }

    private static List<byte> Mask(IEnumerable<byte> addresses)
    {
        var mask = new List<byte>();
        foreach (var address in addresses)
        {
            var index = (address - 1) / 8;
            while (mask.Count <= index)
            {
                mask.Add(0);
            }

            mask[index] |= (byte)(1 << ((address - 1) % 8));
        }

        return mask;
    }

    private static List<byte> ArchiveHeader(SimPanel panel)
    {
        var next = panel.Archive.Count;
        return new List<byte> { 23, 255, 255, (byte)panel.ArchiveSize, (byte)(panel.ArchiveSize >> 8), (byte)next, (byte)(next >> 8) };
    }

    /// <summary>[23, index, count, records]: the entries index, index-1 ... (up to 7), newest first.</summary>
    private static List<byte> ArchiveBlock(SimPanel panel, int index)
    {
        var records = new List<byte>();
        var count = 0;
        for (var i = index; i > index - 7 && i >= 0; i--)
        {
            if (i >= panel.Archive.Count)
            {
                continue;
            }

            var item = panel.Archive[i];
            records.Add(item.Type);
            records.AddRange(new[]
            {
                (byte)item.Time.Second, (byte)item.Time.Minute, (byte)item.Time.Hour, (byte)item.Time.Day,
                (byte)item.Time.Month, (byte)(item.Time.Year - 2000)
            });
            records.AddRange(new[] { item.A, item.B, item.C, item.D });
            count++;
        }

        return new List<byte> { 23, (byte)index, (byte)(index >> 8), (byte)count }.Concat(records).ToList();
    }

    private static byte ZoneByte(SimZone zone) => (byte)(zone.State | (zone.Defect ? 0x80 : 0));

    /// <summary>[zone, panel, state byte, parameter]; an unknown zone reports state 30 (not used).</summary>
    private static List<byte> ZoneBytes(SimPanel panel, byte address)
    {
        var zone = panel.Zones.FirstOrDefault(z => z.Address == address);
        return new List<byte> { address, panel.Address, zone != null ? ZoneByte(zone) : (byte)30, zone?.Parameter ?? 0 };
    }

    /// <summary>[device, panel, state | flags, parameter]; an unknown device reports state 1 (not connected).</summary>
    private static List<byte> DeviceBytes(SimPanel panel, byte address)
    {
        var device = panel.Devices.FirstOrDefault(d => d.Address == address);
        return new List<byte> { address, panel.Address, device != null ? (byte)(device.State | device.Flag) : (byte)1, device?.Parameter ?? 0 };
    }

    /// <summary>[address, second byte, 21 bytes of cp1251 text, NUL padded].</summary>
    private static List<byte> Text(byte address, byte second, string? text)
    {
        var bytes = Encoding.GetEncoding(1251).GetBytes(text ?? string.Empty).Take(21).ToList();
        bytes.AddRange(Enumerable.Repeat((byte)0, 21 - bytes.Count));
        return new List<byte> { address, second }.Concat(bytes).ToList();
    }

    private static List<byte> Group(byte kind, IEnumerable<List<byte>> items)
    {
        return new List<byte> { kind }.Concat(items.SelectMany(item => item)).ToList();
    }

    /// <summary>
    /// Answers with the pairs [element, panel] of a request record, grouped by panel.
    /// </summary>
    private void PerPanel(List<byte> data, Action<SimPanel, List<byte>> answer)
    {
        foreach (var group in data.Chunk(2).Where(pair => pair.Length == 2).GroupBy(pair => pair[1]))
        {
            var panel = Installation.PanelByAddress(group.Key);
            if (panel != null)
            {
                answer(panel, group.Select(pair => pair[0]).ToList());
            }
        }
    }

    /// <summary>
    /// Queues records from one panel for the change poll, packed into frames of at most 131 bytes:
    /// [80+a, 1, source panel, seq, 0, (length, content...)..., xor].
    /// </summary>
    private void Queue(SimPanel panel, params List<byte>[] contents)
    {
        lastReports[panel] = DateTime.Now;
        List<byte>? frame = null;
        foreach (var content in contents)
        {
            if (frame != null && frame.Count + content.Count + 2 > MaxFrame)
            {
                changes.Enqueue(Close(frame));
                frame = null;
            }

            frame ??= new List<byte> { (byte)(0x80 + Installation.Main.Address), 1, panel.Address, answerSeq++, 0 };
            frame.Add((byte)(content.Count + 1));
            frame.AddRange(content);
        }

        if (frame != null)
        {
            changes.Enqueue(Close(frame));
        }
    }

    private List<byte> Short(byte mark)
    {
        return Close(new List<byte> { (byte)(0x80 + Installation.Main.Address), mark });
    }

    private static List<byte> Close(List<byte> frame)
    {
        frame.Add(Xor(frame));
        return frame;
    }

    private static byte Xor(IEnumerable<byte> bytes) => bytes.Aggregate((byte)0, (x, b) => (byte)(x ^ b));

    private static uint ReadUInt24(IReadOnlyList<byte> bytes, int index) =>
        bytes[index] | ((uint)bytes[index + 1] << 8) | ((uint)bytes[index + 2] << 16);

    /// <summary>Serial of a service request: 3 bytes of 7 bits and their top bits in byte 4.</summary>
    private static uint SerialOf(List<byte> frame)
    {
        uint serial = 0;
        for (var i = 0; i < 3; i++)
        {
            var b = frame[1 + i] | ((frame[4] >> i & 1) != 0 ? 0x80u : 0u);
            serial |= b << (8 * i);
        }

        return serial;
    }

    private static IEnumerable<byte> SerialBytes(uint serial)
    {
        byte hi = 0;
        var bytes = new List<byte>();
        for (var i = 0; i < 3; i++)
        {
            var b = (byte)(serial >> (8 * i));
            bytes.Add((byte)(b & 0x7F));
            hi |= (byte)((b >> 7) << i);
        }

        bytes.Add(hi);
        return bytes;
    }
}
