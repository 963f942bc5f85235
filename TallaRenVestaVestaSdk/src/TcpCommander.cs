/*
 * Performs the same framed exchange over a TCP socket, so PanelMonitoring can be built on either
 * commander. A lock serialises each exchange, and the client connects on demand with 2-second send
 * and receive timeouts. It is rebuilt whenever it reports disconnected. Limits are tighter: 3
 * sends and 3 read passes. Reads block in Socket.Receive, while sleeps are still paced by a
 * nominal 9600 baud rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace TallaRen.Vesta.VestaSdk;

internal sealed class TcpCommander : ICommander
{
    private string _ip;
    private int _port;
    private ILogger _logger;

    private const int BaudRate = 9600;

    private readonly object clientLock;
    private TcpClient? client;

    public TcpCommander(string ip, int port, ILogger logger)
    {
        _ip = ip;
        _port = port;
        _logger = logger;
        clientLock = new object();
    }

    /// <summary>
    /// Expects exactly 3 bytes matching the acknowledgement for this address, else throws
    /// WrongAnswer.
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

        lock (clientLock)
        {
            tryNumber = 0;
            do
            {
                _logger.Debug("Write message: " + string.Join(", ", send) + " ");
                CheckConnect();
                Send(send.ToArray());

                var bytes = TryRead(answerCount);
                answer = bytes != null ? bytes.ToList() : new List<byte>();

                _logger.Debug("Read message: " + string.Join(", ", answer));

                // 02 00 00 03 0C - проверка на чек сумму
                if (answerCount is null && (bytes == null || Helper.GetXor(bytes.ToList()) == 0x00))
                {
                    // Other null-count replies are resent until the third try and then throw.
                    return answer;
                }

                if (tryNumber > 0)
                {
                    _logger.Warn($@"Try get answer {tryNumber + 1}: {string.Join(", ", send)}");
                }

                tryNumber++;
            } while (answer.Count != answerCount && tryNumber < 3);

            if (answer.Count != answerCount)
            {
                throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
            }
        }

        return answer;
    }

    public void Dispose()
    {
        client?.Dispose();
    }

    /// <summary>
    /// client is null until the first Open, so CheckConnect must run first. Ten bytes sleep
    /// 10*12*1000/9600 = 12 ms.
    /// </summary>
    private void Send(byte[] send)
    {
        client.Client.Send(send);

        Thread.Sleep(send.Length * 12 * 1000 / BaudRate);
    }

    /// <summary>
    /// Each pass blocks in Receive up to the 2-second timeout and keeps only the received prefix. A
    /// timeout or socket error returns an empty array, dropping bytes from earlier passes.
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
                byte[] bytes = [];

                // A count of zero skips Receive, and the next check ends the loop with an empty
                // result.
                if (answerCount != 0x00)
                {
                    // With no expected count, up to 131 bytes are read in one call. Only the
                    // bytes actually received are kept.
                    bytes = new byte[answerCount ?? 131];
                    var received = client.Client.Receive(bytes);
                    result.AddRange(bytes.ToList().GetRange(0, received));

                    if (result.Count == 131)
                    {
                        Console.WriteLine();
                    }
                }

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
                // bytes.Length is the buffer size, not the bytes received: a null count sizes it
                // at 131, giving a 163 ms pause; a 3-byte count gives 3 ms.
                Thread.Sleep(delay > 0 ? delay : 100);

                count += 1;

                if (answerCount == result.Count)
                {
                    break;
                }

                if (!answerCount.HasValue && Helper.GetXor(result.ToList()) == 0x00)
                {
                    break;
                }
            } while (count < 3);

            return result.ToArray();
        }
        catch
        {
            return new List<byte>().ToArray();
        }
    }

    /// <summary>
    /// Open is called on every pass and itself checks Connected.
    /// </summary>
    private void CheckConnect()
    {
        if (!Open()) {
            throw new SdkException(SdkException.ErrorTypes.ConnectionFailed);
        }
    }

    private bool Open()
    {
        try
        {
            if (client?.Connected ?? false)
            {
                return true;
            }

            // The old client is disposed first; the TcpClient constructor connects at once, so an
            // unreachable host lands in the catch and Open returns false.
            client?.Dispose();
            client = new TcpClient(_ip, _port)
            {
                ReceiveTimeout = 2000,
                SendTimeout = 2000
            };
        }
        catch
        {
            // ignored
        }

        return client?.Connected ?? false;
    }
}
