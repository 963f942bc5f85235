/*
 * Exchanges byte frames with the panel over a 9600-baud serial port. SendAndReceive holds a lock
 * for the whole exchange, opens the port on demand and writes. It then polls for a reply of a
 * fixed length or, with no length, one whose bytes XOR to zero, resending up to 10 times.
 * SendCommand uses it for 3-byte acknowledgements. Failures surface as SdkException.
 */
using System.IO.Ports;

namespace TallaRen.Vesta.VestaSdk;

internal sealed class SerialCommander : ICommander
{
    private readonly ILogger logger;

    private const int BaudRate = 9600;

    private readonly object comPortLock;

    private readonly SerialPort serial;

    public SerialCommander(string port, ILogger logger)
    {
        this.logger = logger;
        comPortLock = new object();
        serial = new SerialPort(port, BaudRate);
    }

    public void Dispose()
    {
        try
        {
            lock (comPortLock)
            {
                serial.Close();
            }
        }
        catch (Exception e)
        {
            logger.Exception(e);
        }
    }

    /// <summary>
    /// A reply differing from the acknowledgement built for this address throws WrongAnswer.
    /// </summary>
    public void SendCommand(List<byte> send, byte address)
    {
        if (!SendAndReceive(send, 3).SequenceEqual(CommandHelper.PackageResponse(address)))
        {
            throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
        }
    }

    public List<byte> SendAndReceive(List<byte> send, byte? answerCount = null)
    {
        List<byte> answer;
        int tryNumber;

        lock (comPortLock)
        {
            tryNumber = 0;
            do
            {
                logger.Debug("Write message: " + Convert.ToHexString(send.ToArray()) + " ");
                CheckConnect();
                Send(send.ToArray());

                var bytes = TryRead(answerCount);
                answer = bytes != null ? bytes.ToList() : new List<byte>();

                logger.Debug("Read message: " + string.Join(", ", answer));

                // 02 00 00 03 0C - проверка на чек сумму
                if (answerCount is null && (bytes == null || Helper.GetXor(bytes.ToList()) == 0x00))
                {
                    // A null count never equals answer.Count, so a reply that fails the XOR check
                    // is resent until the 10th try and then throws.
                    return answer;
                }

                // Warnings begin on the second pass, labelled with its 1-based number.
                if (tryNumber > 0)
                {
                    logger.Warn($@"Try get answer {tryNumber + 1}: {string.Join(", ", send)}");
                }

                tryNumber++;
            } while (answer.Count != answerCount && tryNumber < 10);

            if (answer.Count != answerCount)
            {
                throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
            }
        }

        return answer;
    }

    /// <summary>
    /// Clearing both buffers keeps late bytes from an earlier reply out of this one. The sleep
    /// waits 12 bit-times per byte: 6 bytes give 6*12*1000/9600 = 7 ms after integer division.
    /// </summary>
    private void Send(byte[] send)
    {
        serial.DiscardInBuffer();
        serial.DiscardOutBuffer();

        serial.Write(send, 0, send.Length);

        Thread.Sleep(send.Length * 12 * 1000 / BaudRate);
    }

    private void CheckConnect()
    {
        if (!serial.IsOpen)
        {
            if (!Open())
            {
                throw new SdkException(SdkException.ErrorTypes.ConnectionFailed);
            }
        }
    }

    /// <summary>
    /// Polls up to 10 times, appending whatever has arrived, and stops once the count is met or the
    /// XOR check passes. A read error yields an empty array.
    /// </summary>
    private byte[] TryRead(byte? answerCount)
    {
        try
        {
            // бывает такое что последний ответ доходит спустя несколько запросов
            var count = 0;

            var result = new List<byte>();

            do
            {
                var bytes = new byte[serial.BytesToRead];
                serial.Read(bytes, 0, bytes.Length);
                result.AddRange(bytes);

                if (answerCount == result.Count)
                {
                    break;
                }

                if (!answerCount.HasValue && result.Any() && Helper.GetXor(result.ToList()) == 0x00)
                {
                    break;
                }

                // Чтобы дождаться данные из буфера передачи для чтения,  
                // нужно узнать сколько времени требуется для передачи
                var delay = bytes.Length * 12 * 1000 / BaudRate;
                // With no new bytes the computed delay is 0, so 100 ms is used instead; one byte
                // waits only 1 ms.
                Thread.Sleep(delay > 0 ? delay : 100);

                count += 1;

                if (answerCount == result.Count)
                {
                    break;
                }

                if (!answerCount.HasValue && result.Any() && Helper.GetXor(result.ToList()) == 0x00)
                {
                    break;
                }
            } while (count < 10);

            return result.ToArray();
        }
        catch
        {
            return new List<byte>().ToArray();
        }
    }

    /// <summary>
    /// Open errors are swallowed; failure shows only as a closed port.
    /// </summary>
    private bool Open()
    {
        try
        {
            if (serial.IsOpen)
            {
                return true;
            }

            serial.Open();
        }
        catch
        {
            // ignored
        }

        return serial.IsOpen;
    }
}
