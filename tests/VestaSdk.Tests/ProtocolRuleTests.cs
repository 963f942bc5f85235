/*
 * Unit tests for the SDK's byte-level protocol rules. They cover check-byte handling and resending
 * for change answers, zone state and text parsing in ZoneHelper, serial assembly at connect,
 * events from unknown and zero addresses, the order of queued answers, and the layout of an
 * outgoing message frame. PanelMonitoring runs over ScriptedCommander, which records every frame
 * sent and answers each one from a script. Its private members are reached by reflection:
 * mainPanel to set the address, and GetEvents, ParseIvent and LoopNewEvent to drive reading and
 * parsing step by step.
 */
using System.Reflection;
using System.Text;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.Helper;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace VestaSdk.Tests;

/// <summary>
/// The parsing rules that the jobs rest on, through PanelMonitoring and ZoneHelper.
/// </summary>
public sealed class ProtocolRuleTests
{
    [Fact]
    public void ChangeAnswer_WithBadXor_IsAskedAgainAndRefused()
    {
        // A change frame of panel 1 whose check byte is off by one.
        var frame = new List<byte> { 0x81, 1, 1, 0, 0, 5, 3, 1, 1, 2 };
        // The XOR of the frame so far with its lowest bit flipped, so the check byte can never
        // match.
        frame.Add((byte)(Helper.GetXor(frame) ^ 1));
        var commander = new ScriptedCommander(_ => frame);
        var monitoring = Monitoring(commander, mainAddress: 1);

        // The call goes through reflection, so the SDK's exception arrives wrapped in
        // TargetInvocationException.
        var error = Assert.Throws<TargetInvocationException>(() => Invoke(monitoring, "GetEvents"));

        Assert.IsType<SdkException>(error.InnerException);
        // Five frames are sent before the call gives up, and no change event is kept from the bad
        // answer.
        Assert.Equal(5, commander.Sent.Count);
        Assert.Empty(monitoring.GetChangeEvents());
    }

    [Fact]
    public void ZoneState_DefectBitAndUndefinedState()
    {
        var panel = new Panel { Address = 1 };

        // Both calls use the same panel object, so the second sees the zone state the first left
        // behind.
        var first = ZoneHelper.ParseZoneState(panel, new List<byte> { 3, 5, 1, 0x80 | 4, 9, 6, 1, 0x1F, 0 }, new SilentLogger());
        var second = ZoneHelper.ParseZoneState(panel, new List<byte> { 3, 5, 1, 4, 9 }, new SilentLogger());

        // In the first record, 0x80 over state 4 gives Alarm with the defect flag and parameter 9,
        // and first[0] carries no message.
        var alarm = Assert.IsType<ZoneEvent>(first[0].Event);
        Assert.Equal((EZoneState?)EZoneState.Alarm, alarm.NewState);
        Assert.True(alarm.IsDefect);
        Assert.Equal(9, alarm.Parameter);
        Assert.Empty(first[0].Message);
        Assert.Equal((EZoneState?)EZoneState.UnknownState, ((ZoneEvent)first[1].Event).NewState);
        var cleared = Assert.IsType<ZoneEvent>(second[0].Event);
        // The same zone without the 0x80 bit clears the defect. The event keeps the old defect
        // flag, and one ZoneMessage for panel 1 reports the clearing.
        Assert.True(cleared.OldDefectState);
        Assert.False(cleared.IsDefect);
        var message = Assert.IsType<ZoneMessage>(Assert.Single(second[0].Message));
        Assert.False(message.IsDefect);
        Assert.Equal("Zone1.5", message.Id);
    }

    [Fact]
    public void ZoneText_IsCp1251WithoutPadding()
    {
        var panel = new Panel { Address = 2 };
        // Five letters in code page 1251 followed by sixteen zero bytes, which must not come back
        // in the parsed text.
        var text = Encoding.GetEncoding(1251).GetBytes("Склад").Concat(new byte[16]).ToList();
        var message = new List<byte> { 11, 4, 0 }.Concat(text).ToList();

        var events = ZoneHelper.ParseText(panel, message).ToList();

        // The text is set on the event and also on the zone the parser puts into the panel.
        Assert.Equal("Склад", Assert.IsType<ZoneEvent>(Assert.Single(events).Event).TextForLoaded);
        Assert.Equal("Склад", Assert.Single(panel.Zones).TextForLoaded);
    }

    [Fact]
    public void Serial_SevenBitBytesTakeTheirTopBitsFromTheFifthByte()
    {
        // 0x9DABC5: every byte has its top bit, carried as bits 0-2 of the fifth byte.
        var commander = new ScriptedCommander(sent => sent.Count == 1 ? new List<byte> { 1, 0x45, 0x2B, 0x1D, 7 } : new List<byte>());
        var monitoring = Monitoring(commander, mainAddress: 0);

        Assert.True(monitoring.CheckConnect());

        Assert.Equal(0x9DABC5u, MainPanel(monitoring).Serial);
    }

    [Fact]
    public void ChangeAnswer_FromUnknownAddressAddsAPanel_AndAddressZeroIsDropped()
    {
        var monitoring = Monitoring(new ScriptedCommander(_ => new List<byte>()), mainAddress: 1);

        Invoke(monitoring, "ParseIvent", Frame(7, 6, 3, 4, 7, 2, 0));
        // The same record from address 0 yields no event.
        Invoke(monitoring, "ParseIvent", Frame(0, 6, 3, 4, 0, 2, 0));

        var zoneEvent = Assert.IsType<ZoneEvent>(Assert.Single(monitoring.GetChangeEvents()).Item2);
        Assert.Equal(7, zoneEvent.PanelAddress);
        Assert.Equal(4, zoneEvent.ZoneAddress);
    }

    [Fact]
    public void ChangeAnswers_PendingBeforeTheParserRuns_AreParsedOldestFirst()
    {
        // Zone 4 of panel 7 goes to Alarm, then back to Ok, in two answers read before parsing.
        var answers = new Queue<List<byte>>(new[] { Frame(7, 6, 3, 4, 7, 4, 0), Frame(7, 6, 3, 4, 7, 0, 0) });
        var monitoring = Monitoring(new ScriptedCommander(_ => answers.Dequeue()), mainAddress: 1);
        // Each GetEvents call reads one answer from the queue, so both answers are pending before
        // the parser starts.
        Invoke(monitoring, "GetEvents");
        Invoke(monitoring, "GetEvents");

        var events = new List<(EEventType, Event)>();
        // The parser loop runs on its own task; Dispose ends it so that Wait returns.
        var parser = Task.Run(() => Invoke(monitoring, "LoopNewEvent"));
        // Events are gathered over repeated calls for up to 5000 ms, until both have arrived.
        var parsed = SpinWait.SpinUntil(() => { events.AddRange(monitoring.GetChangeEvents()); return events.Count >= 2; }, 5000);
        monitoring.Dispose();
        parser.Wait();

        Assert.True(parsed);
        // The second event moves from Alarm to Ok, so the Alarm answer was parsed first.
        var last = Assert.IsType<ZoneEvent>(events[1].Item2);
        Assert.Equal((EZoneState?)EZoneState.Alarm, last.OldState);
        Assert.Equal((EZoneState?)EZoneState.Ok, last.NewState);
    }

    [Fact]
    public void MessageFrame_XorsToZeroAndAdvancesTheSequence()
    {
        byte seq = 5;

        // Sequence 5 goes into the frame, and the ref parameter is then advanced to 6.
        var frame = CommandHelper.SendMessageCommand(ECommand.GetAnalogValue, new List<byte> { 3, 2 }, 1, ref seq, 0);

        Assert.Equal(new byte[] { 0x81, 1, 0, 5, 0, 4, 0x1A, 3, 2 }, frame.Take(frame.Count - 1));
        // The last byte equals the XOR of all the others, so the XOR over the whole frame is 0.
        Assert.Equal(0, Helper.GetXor(frame));
        Assert.Equal(6, seq);
    }

    private static List<byte> Frame(byte source, params byte[] record)
    {
        // The third byte carries the source address, and the record follows the header.
        var frame = new List<byte> { 0x81, 1, source, 0, 0 };
        frame.AddRange(record);
        frame.Add(Helper.GetXor(frame));
        return frame;
    }

    private static PanelMonitoring Monitoring(ICommander commander, byte mainAddress)
    {
        var monitoring = new PanelMonitoring(commander, 0, new SilentLogger(), 120);
        // The main panel is private, so its address is set through reflection on the mainPanel
        // field.
        MainPanel(monitoring).Address = mainAddress;
        return monitoring;
    }

    private static Panel MainPanel(PanelMonitoring monitoring)
    {
        return (Panel)typeof(PanelMonitoring).GetField("mainPanel", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(monitoring)!;
    }

    private static void Invoke(PanelMonitoring monitoring, string method, params object[] arguments)
    {
        // Calls a private instance method by name; anything it throws surfaces wrapped in
        // TargetInvocationException.
        typeof(PanelMonitoring).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(monitoring, arguments);
    }

    /// <summary>
    /// Answers each frame with what the script gives for it, and keeps the frames sent.
    /// </summary>
    private sealed class ScriptedCommander : ICommander
    {
        private readonly Func<List<byte>, List<byte>> script;

        public ScriptedCommander(Func<List<byte>, List<byte>> script)
        {
            this.script = script;
        }

        public List<List<byte>> Sent { get; } = new();

        public void SendCommand(List<byte> send, byte address)
        {
            // Frames sent without waiting for an answer are still recorded, by going through
            // SendAndReceive and dropping its result.
            SendAndReceive(send, 3);
        }

        public List<byte> SendAndReceive(List<byte> send, byte? answerCount = null)
        {
            Sent.Add(send);
            // The script receives the frame itself, so it can pick an answer by the frame's
            // content or length.
            return script(send);
        }

        public void Dispose()
        {
        }
    }
}
