namespace TallaRen.Vesta.VestaSdk;

/// <summary>
/// Checksum, event-index and date helpers of the panel protocol.
/// </summary>
internal static class Helper
{
    /// <summary>
    /// Number of event records in one archive block; a block at index i holds i, i-1 ... i-6.
    /// </summary>
    internal const int EventBlockSize = 7;

    /// <summary>
    /// XOR of all bytes. Appended as the last byte, it makes the XOR of the whole frame 0.
    /// </summary>
    internal static byte GetXor(List<byte> bytes)
    {
        byte xor = 0;
        foreach (var b in bytes)
        {
            xor ^= b;
        }

        return xor;
    }

    /// <summary>
    /// A frame is valid when it is not empty and all its bytes, the check byte included, XOR to 0.
    /// </summary>
    internal static bool ValidateXor(List<byte> answer)
    {
        return answer.Count > 0 && GetXor(answer) == 0;
    }

    /// <summary>
    /// The next live event index to ask for: one block further than the last one asked for, but
    /// not past the newest event.
    /// </summary>
    internal static int CalcEvent(int lastResponceEvent, int lastEvent)
    {
        return Math.Min(lastResponceEvent + EventBlockSize, lastEvent);
    }

    /// <summary>
    /// Date and time as the panel keeps them: second, minute, hour, day, month, year - 2000.
    /// </summary>
    internal static IEnumerable<byte> GetDateTimeInBytes(DateTime dateTime)
    {
        return new[]
        {
            (byte)dateTime.Second, (byte)dateTime.Minute, (byte)dateTime.Hour, (byte)dateTime.Day,
            (byte)dateTime.Month, (byte)(dateTime.Year - 2000)
        };
    }

    /// <summary>
    /// Reads the 6 bytes written by GetDateTimeInBytes; an impossible date gives DateTime.MinValue.
    /// </summary>
    internal static DateTime GetDateTime(IReadOnlyList<byte> bytes, int index)
    {
        try
        {
            return new DateTime(2000 + bytes[index + 5], bytes[index + 4], bytes[index + 3], bytes[index + 2],
                bytes[index + 1], bytes[index]);
        }
        catch (ArgumentOutOfRangeException)
        {
            return DateTime.MinValue;
        }
    }

    /// <summary>
    /// Cuts a sequence into pieces of size elements (the last one may be shorter).
    /// </summary>
    internal static IEnumerable<T[]> Split<T>(this IEnumerable<T> source, int size)
    {
        return source.Chunk(size);
    }

    /// <summary>
    /// 24-bit little-endian serial at index.
    /// </summary>
    internal static uint GetSerial(IReadOnlyList<byte> bytes, int index)
    {
        return bytes[index] | ((uint)bytes[index + 1] << 8) | ((uint)bytes[index + 2] << 16);
    }
}
