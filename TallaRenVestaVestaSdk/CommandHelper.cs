using TallaRen.Vesta.VestaSdk.Elements;

namespace TallaRen.Vesta.VestaSdk;

/// <summary>
/// Builds the request frames of the panel protocol. The byte values of the fixed requests below are
/// not given by the rest of the SDK (only their lengths, echoes and the XOR rule are); they are
/// chosen here, in this one place, and the panel stand-in (stubs/PanelStub) answers them.
/// Service requests (to the directly connected device, before it has an address):
///   Reset          00 00 00                     no answer
///   GetSerial      01                           answer 01 b0 b1 b2 hi (7-bit bytes, top bits in hi)
///   GetAddress     02 s0 s1 s2 hi               answer the 5 bytes echoed + address
///   SetAddress     03 s0 s1 s2 hi addr xor      answer the 7 bytes echoed
///   GetTypeVersion 04 s0 s1 s2 hi               answer the 5 bytes echoed + type + version
/// Addressed requests (a = address of the connected panel; the last byte makes the frame XOR to 0):
///   GetEvent       80+a 02 xor                  answer a change frame (see GetEventCommand)
///   IfChanges      80+a 03 xor                  answer 80+a flag xor, flag 1 = changes waiting
///   PackageResponse (acknowledgement of a message frame, from the panel) 80+a 06 xor
///   message frame  80+a 01 connect seq 00 [len code data...]... xor
/// </summary>
internal static class CommandHelper
{
    internal const byte AddressFlag = 0x80;
    internal const byte MessageMark = 0x01;
    internal const byte GetEventMark = 0x02;
    internal const byte IfChangesMark = 0x03;
    internal const byte AcknowledgeMark = 0x06;

    internal const byte ResetCode = 0x00;
    internal const byte GetSerialCode = 0x01;
    internal const byte GetAddressCode = 0x02;
    internal const byte SetAddressCode = 0x03;
    internal const byte GetTypeVersionCode = 0x04;

    internal static List<byte> ResetCommand => new() { ResetCode, ResetCode, ResetCode };

    internal static List<byte> GetSerialCommand => new() { GetSerialCode };

    internal static List<byte> GetAddressCommand(uint serial)
    {
        return ServiceCommand(GetAddressCode, serial);
    }

    internal static List<byte> SetAddressCommand(uint serial, byte address)
    {
        var command = ServiceCommand(SetAddressCode, serial);
        command.Add(address);
        command.Add(Helper.GetXor(command));
        return command;
    }

    internal static List<byte> GetTypeVersionCommand(uint serial)
    {
        return ServiceCommand(GetTypeVersionCode, serial);
    }

    /// <summary>
    /// Asks the panel for its oldest waiting change frame:
    /// 80+a 01 source-address seq 00 [len kind content...]... xor; 6 bytes when nothing waits.
    /// </summary>
    internal static List<byte> GetEventCommand(byte address)
    {
        return ShortCommand(address, GetEventMark);
    }

    internal static List<byte> PackageResponse(byte address)
    {
        return ShortCommand(address, AcknowledgeMark);
    }

    /// <summary>
    /// One message frame with a single record [data.Count+2, command, data...]; advances seq.
    /// </summary>
    internal static List<byte> SendMessageCommand(ECommand command, List<byte> data, byte address, ref byte seq,
        byte connectAddress)
    {
        return SendMessageCommand(new List<(ECommand, List<byte>)> { (command, data) }, address, ref seq,
            connectAddress);
    }

    /// <summary>
    /// One message frame with one record per (command, data) pair; advances seq.
    /// </summary>
    internal static List<byte> SendMessageCommand(List<(ECommand Command, List<byte> Data)> records, byte address,
        ref byte seq, byte connectAddress)
    {
        var frame = new List<byte> { (byte)(AddressFlag + address), MessageMark, connectAddress, seq, 0 };
        foreach (var (command, data) in records)
        {
            frame.Add((byte)(data.Count + 2));
            frame.Add((byte)command);
            frame.AddRange(data);
        }

        frame.Add(Helper.GetXor(frame));
        seq++;
        return frame;
    }

    /// <summary>
    /// True when the panel has change frames waiting. A reply that is not the 3-byte answer of this
    /// panel throws, so the monitoring starts over.
    /// </summary>
    internal static bool IfChanges(ICommander commander, byte address)
    {
        var answer = commander.SendAndReceive(ShortCommand(address, IfChangesMark), 3);
        if (answer == null || answer.Count != 3 || answer[0] != (byte)(AddressFlag + address) ||
            !Helper.ValidateXor(answer))
        {
            throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
        }

        return answer[1] != 0;
    }

    /// <summary>
    /// Serial as 3 bytes of 7 bits and a fourth byte with their top bits (bit 0 for byte 0 ...).
    /// </summary>
    internal static List<byte> SerialBytes(uint serial)
    {
        var bytes = new List<byte>();
        byte hi = 0;
        for (var i = 0; i < 3; i++)
        {
            var b = (byte)(serial >> (8 * i));
            bytes.Add((byte)(b & 0x7F));
            if ((b & 0x80) != 0)
            {
                hi |= (byte)(1 << i);
            }
        }

        bytes.Add(hi);
        return bytes;
    }

    private static List<byte> ServiceCommand(byte code, uint serial)
    {
        var command = new List<byte> { code };
        command.AddRange(SerialBytes(serial));
        return command;
    }

    private static List<byte> ShortCommand(byte address, byte mark)
    {
        var command = new List<byte> { (byte)(AddressFlag + address), mark };
        command.Add(Helper.GetXor(command));
        return command;
    }
}
