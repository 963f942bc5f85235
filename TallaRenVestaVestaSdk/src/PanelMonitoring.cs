/*
 * Runs a background monitor for a fire-alarm panel network over an ICommander link, and turns the
 * panels' replies into state-change events and log messages that callers collect. Loop initializes
 * the main panel, then polls for changes. Validated answers are queued in newLineEvents, and
 * LoopNewEvent parses them into the shared panels list and the events, messages and archive lists.
 * When no reply is pending, Loop sends the next request chosen by monitoringState: state loading,
 * name loading, type loading or log reading. Blocking caller methods send a request, set
 * waitResponse and spin until ParseIvent or Loop's timeout clears it. CheckNoConnect marks panels
 * that stop reporting.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.Helper;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

#pragma warning disable CA2000

namespace TallaRen.Vesta.VestaSdk;

internal sealed class PanelMonitoring: IDisposable
{
    /// <summary>
    /// Cancelled only in Dispose. Loop, LoopNewEvent, CheckNoConnect and InitPanel's retry wait all
    /// observe it.
    /// </summary>
    private readonly CancellationTokenSource cancelTokenSource;

    /// <summary>
    /// Panels known by bus address. Loop, the parse thread, CheckNoConnect and caller threads all
    /// read it, and ParseIvent adds to it when an unknown address or serial replies.
    /// </summary>
    private readonly List<Panel> panels;

    /// <summary>
    /// Every unit seen through GetTypeVersion or a panel-info reply. It holds mainPanel even when
    /// mainPanel is not a panel, and CheckDuplicate returns it.
    /// </summary>
    private readonly ConcurrentBag<Panel> systems;

    private ICommander commander;

    /// <summary>
    /// Passed into every SendMessageCommand call as the sender address.
    /// </summary>
    private byte connectAddress;

    private ILogger logger;

    /// <summary>
    /// Seconds a panel may go without LastUpdate changing before CheckNoConnect marks it
    /// NotConnect.
    /// </summary>
    private int timeToLive;

    /// <summary>
    /// When false, Loop never calls BuildConfig, so device and zone states are not requested.
    /// </summary>
    private bool isNeedGetStates;

    /// <summary>
    /// Type byte that GetTypeVersion and ParseIvent compare against to decide whether a unit is a
    /// panel.
    /// </summary>
    private const byte PanelType = 16;

    /// <summary>
    /// Most device or zone records that BuildConfig puts into one status request.
    /// </summary>
    private const int MaxCountElementInMessage = 60;

    /// <summary>
    /// Most records BuildConfig takes from one panel per request. It also sets every sleep here:
    /// ×50 gives 1000 ms waits and ×5 gives LoopNewEvent's 100 ms idle.
    /// </summary>
    private const int MaxCountElementOnePanel = 20;
    private Task? task;

    /// <summary>
    /// Sequence byte passed by ref into every message builder and bumped by hand in GetVersions and
    /// CheckDuplicate. InitPanel sets it to 1 before SetFirstPackage and to 0 after a failure.
    /// </summary>
    private byte evenByteEvents;

    /// <summary>
    /// True while a request is outstanding. Loop sends nothing new while it is set, and the
    /// blocking caller methods spin on it until EndWaitResponse or Loop's timeout clears it.
    /// </summary>
    private bool waitResponse;

    /// <summary>
    /// Log size reported in the panel's 255/255 answer, used when ParseMessages and the archive
    /// cursor wrap.
    /// </summary>
    private int maxEventCount;

    /// <summary>
    /// Newest log index from the 255/255 answer, stored one lower than reported.
    /// </summary>
    private int lastEvent;

    /// <summary>
    /// Live-log request cursor. GetPanelEvents advances it with Helper.CalcEvent until it reaches
    /// lastEvent.
    /// </summary>
    private int lastResponceEvent;

    /// <summary>
    /// Index of the last live log block parsed, passed to ParseMessages as its starting point.
    /// </summary>
    private int lastReadEvent;

    /// <summary>
    /// Archive messages gathered so far in count mode.
    /// </summary>
    private int readEventCount;

    /// <summary>
    /// Archive messages wanted. Zero selects date mode, in which lastDateTime decides where reading
    /// stops.
    /// </summary>
    private int needReadEventCount;

    /// <summary>
    /// Unit at the end of the link. Every command is addressed to mainPanel.Address, and it enters
    /// panels only if its type byte equals PanelType.
    /// </summary>
    private readonly Panel mainPanel;

    /// <summary>
    /// Guards events. messagesLock and archiveMessagesLock are taken inside it or alone, never the
    /// other way round, so that order must be kept.
    /// </summary>
    private readonly object eventsLock;

    private readonly object messagesLock;

    private readonly object archiveMessagesLock;

    private readonly List<(EEventType, Event.Event)> events;

    private readonly List<(EMessageType, Message)> messages;

    private readonly List<(EMessageType, Message)> archiveMessages;

    /// <summary>
    /// Validated answers from GetEvents waiting for LoopNewEvent, so Loop never parses and can go
    /// straight back to polling.
    /// </summary>
    private readonly ConcurrentQueue<List<byte>> newLineEvents;

    /// <summary>
    /// Loop passes spent with waitResponse set. Loop abandons the wait when it reaches the limit,
    /// and EndWaitResponse resets it.
    /// </summary>
    private int waitResponseCount;

    /// <summary>
    /// Set by the PanelHelper request builders through ref. ParseIvent compares it with how many
    /// panels are still waiting to decide when a multi-panel request is finished.
    /// </summary>
    private int needRequestCount;

    /// <summary>
    /// Panel address placed in archive log requests while monitoringState is ReadEvent.
    /// </summary>
    private int readPanelId;

    private DateTime lastDateTime;

    /// <summary>
    /// Archive start index, taken from the first 255/255 answer. Zero means it is not known yet, so
    /// GetPanelEvents asks for the log size first.
    /// </summary>
    private int lastResponceEventRead;

    /// <summary>
    /// Index of the next archive block to request. It moves backwards through the log after each
    /// parsed block.
    /// </summary>
    private int lastReadEventRead;

    /// <summary>
    /// Panel whose device and zone names UpdateName loads in the ReadText state.
    /// </summary>
    private int updateNamePanelAddress;

    private int getDeviceTypePanelAddress;

    /// <summary>
    /// Chooses which request Loop sends when idle. Callers switch it to ReadEvent, ReadText or
    /// ReadType, and the loaders set it back to Connect when they finish.
    /// </summary>
    private EMonitoringState monitoringState;

    public PanelMonitoring(ICommander serialCommander, byte connectAddress, ILogger logger, int timeToLive,
        bool isNeedGetStates = true)
    {
        commander = serialCommander;
        this.connectAddress = connectAddress;
        this.logger = logger;
        this.timeToLive = timeToLive;
        this.isNeedGetStates = isNeedGetStates;
        cancelTokenSource = new CancellationTokenSource();
        panels = new List<Panel>();
        systems = new ConcurrentBag<Panel>();
        mainPanel = new Panel();
        eventsLock = new object();
        messagesLock = new object();
        archiveMessagesLock = new object();
        events = new List<(EEventType, Event.Event)>();
        messages = new List<(EMessageType, Message)>();
        archiveMessages = new List<(EMessageType, Message)>();
        newLineEvents = new ConcurrentQueue<List<byte>>();
    }

    /// <summary>
    /// Takes a copy and clears the list under the same lock, so each event reaches exactly one
    /// caller and none is lost to a concurrent add.
    /// </summary>
    internal List<(EEventType, Event.Event)> GetChangeEvents()
    {
        List<(EEventType, Event.Event)> changeEvents;
        lock (eventsLock)
        {
            changeEvents = events.ToList();
            events.Clear();
        }

        return changeEvents;
    }

    internal List<(EMessageType, Message)> GetMessages()
    {
        List<(EMessageType, Message)> eventMessages;
        lock (messagesLock)
        {
            eventMessages = messages.ToList();
            messages.Clear();
        }

        return eventMessages;
    }

    internal List<(EMessageType, Message)> GetArchiveMessages()
    {
        List<(EMessageType, Message)> result;
        lock (archiveMessagesLock)
        {
            result = archiveMessages.ToList();
            archiveMessages.Clear();
        }

        return result;
    }

    /// <summary>
    /// Starts three independent loops. Only Loop's task is kept, so Dispose waits for it alone.
    /// LoopNewEvent and CheckNoConnect stop by watching the cancellation token.
    /// </summary>
    internal void InitLoop()
    {
        task = Task.Factory.StartNew(Loop, cancelTokenSource.Token);
        Task.Factory.StartNew(CheckNoConnect);
        _ = Task.Factory.StartNew(LoopNewEvent);
    }

    public EMonitoringState GetMonitoringState()
    {
        return monitoringState;
    }

    /// <summary>
    /// Probes the link without changing monitor state beyond mainPanel.Serial. Any exception from
    /// Reset or GetSerialNumber makes the result false.
    /// </summary>
    internal bool CheckConnect()
    {
        try
        {
            Reset();
            GetSerialNumber();
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Runs the startup handshake in a fixed order. The serial must be known before address and
    /// type queries, which are built from it, and the address must be set before messages can be
    /// sent. Any failure resets all cursors and loaded data and retries every 300 ms until
    /// cancelled.
    /// </summary>
    private void InitPanel()
    {
        do
        {
            try
            {
                // Read by callers through GetMonitoringState while the handshake runs.
                monitoringState = EMonitoringState.Init;
                mainPanel.PanelLoading = true;
                Reset();
                GetSerialNumber();
                GetAddress();
                SetAddress();
                GetTypeVersion();
                evenByteEvents = 1;
                SetFirstPackage();
                mainPanel.PanelLoading = false;
                break;
            }
            catch
            {
                panels.Clear();
                systems.Clear();
                evenByteEvents = 0;
                waitResponse = false;
                maxEventCount = 0;
                lastEvent = 0;
                lastResponceEvent = 0;
                lastReadEvent = 0;
                waitResponseCount = 0;
                needRequestCount = 0;
                lastResponceEventRead = 0;
                lastReadEventRead = 0;
                mainPanel.ZoneLoaded = false;
                mainPanel.DeviceLoaded = false;
                mainPanel.Zones.Clear();
                mainPanel.Devices.Clear();
                monitoringState = EMonitoringState.NoConnect;
                // The event list is cleared before NoConnect is added, so a consumer sees only the
                // disconnect and none of the stale changes.
                lock (eventsLock)
                {
                    events.Clear();
                    events.Add((EEventType.NoConnect, new Event.Event()));
                }
            }
        } while (!cancelTokenSource.Token.WaitHandle.WaitOne(300));
    }

    /// <summary>
    /// Sends the reset command three times without reading any bytes. Over TcpCommander each send
    /// is followed by a 500 ms pause.
    /// </summary>
    private void Reset()
    {
        logger.Debug("Start Reset");
        _ = commander.SendAndReceive(CommandHelper.ResetCommand, 0);
        if (commander is TcpCommander)
        {
            Thread.Sleep(500);
        }

        _ = commander.SendAndReceive(CommandHelper.ResetCommand, 0);
        if (commander is TcpCommander)
        {
            Thread.Sleep(500);
        }

        _ = commander.SendAndReceive(CommandHelper.ResetCommand, 0);
        if (commander is TcpCommander)
        {
            Thread.Sleep(500);
        }

        logger.Debug("End Reset");
    }

    private void GetSerialNumber()
    {
        logger.Debug("Start GetSerialNumber");
        var answerBytes = commander.SendAndReceive(CommandHelper.GetSerialCommand, 5);

        // The three serial bytes arrive with their top bits moved into byte 4. Bits 0, 1 and 2
        // restore bit 7 of bytes 1, 2 and 3. Example: bytes 12 34 05 with flag 01 give 0x053412 |
        // 0x80 = 0x053492.
        mainPanel.Serial = (uint)answerBytes[1] | ((uint)answerBytes[2] << 8) | ((uint)answerBytes[3] << 16);
        if ((answerBytes[4] & 1) != 0)
        {
            mainPanel.Serial |= 0x80;
        }

        if ((answerBytes[4] & 2) != 0)
        {
            mainPanel.Serial |= 0x8000;
        }

        if ((answerBytes[4] & 4) != 0)
        {
            mainPanel.Serial |= 0x800000;
        }

        logger.Debug($"End {nameof(GetSerialNumber)}, serial {mainPanel.Serial}");
    }

    private void GetAddress()
    {
        logger.Debug("Start GetAddress");
        var setAddressCommand = CommandHelper.GetAddressCommand(mainPanel.Serial);
        // The reply must have at least six bytes, because the address is read from index 5.
        var result = commander.SendAndReceive(setAddressCommand, 6);

        mainPanel.Address = result[5];

        logger.Debug("End GetAddress");
    }

    private void SetAddress()
    {
        logger.Debug("Start SetAddress");
        var setAddressCommand = CommandHelper.SetAddressCommand(mainPanel.Serial, mainPanel.Address);
        var answerBytes = commander.SendAndReceive(setAddressCommand, 7);
        // The panel must echo the seven-byte command exactly, or the handshake fails with
        // WrongAnswer and InitPanel retries.
        if (!answerBytes.SequenceEqual(setAddressCommand))
        {
            throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
        }

        logger.Debug("End SetAddress");
    }

    private void GetTypeVersion()
    {
        logger.Debug("Start GetTypeVersion");
        var getTypeVersion = CommandHelper.GetTypeVersionCommand(mainPanel.Serial);
        var result = commander.SendAndReceive(getTypeVersion, 7);

        // The first five bytes must echo the request. Byte 5 is the type and byte 6 the version.
        if (!getTypeVersion.SequenceEqual(result.Take(5)))
        {
            throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
        }

        mainPanel.IsPanel = result[5] == PanelType;
        if (mainPanel.IsPanel)
        {
            // Contains checks keep retries of InitPanel from adding mainPanel twice.
            if (!panels.Contains(mainPanel))
            {
                panels.Add(mainPanel);
            }

            mainPanel.LastUpdate = DateTime.Now;
        }

        if (!systems.Contains(mainPanel))
        {
            systems.Add(mainPanel);
        }

        mainPanel.Version = result[6];
        logger.Debug("End GetTypeVersion");
    }

    private void SetFirstPackage()
    {
        logger.Debug("Start SetFirstPackage");
        byte firstSequence = 128;
        // Two FirstPackage messages are sent. The first uses a local sequence of 128 and leaves
        // evenByteEvents alone. The second uses evenByteEvents, which InitPanel has just set to 1.
        var command = CommandHelper.SendMessageCommand(ECommand.FirstPackage, new List<byte>(), mainPanel.Address, ref firstSequence, connectAddress);
        commander.SendCommand(command, mainPanel.Address);
        command = CommandHelper.SendMessageCommand(ECommand.FirstPackage, new List<byte>(), mainPanel.Address, ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);
        logger.Debug("End SetFirstPackage");
    }

    /// <summary>
    /// Asks the main panel for pending data up to five times, until a reply of at least 8 bytes
    /// passes the XOR check. If all tries fail, the last reply is still checked below and throws
    /// WrongAnswer unless it is valid.
    /// </summary>
    private void GetEvents()
    {
        var getStatusCommand = CommandHelper.GetEventCommand(mainPanel.Address);

        List<byte> answer;
        var count = 0;
        do
        {
            answer = commander.SendAndReceive(getStatusCommand);
            if (answer.Count >= 8 && Helper.ValidateXor(answer))
            {
                break;
            }

            logger.Warn("Bad answer event: " + string.Join(" ", answer.Select(it => it.ToString("X"))));
            count++;
        } while (count < 5);
        logger.Info("Answer events: " + string.Join(" ", answer.Select(it => it.ToString("X"))));

        // The reply must start with the main panel's flagged address and XOR to zero over all
        // bytes. A failure throws, and Loop's catch restarts InitPanel.
        if (answer.Count == 0 || answer[0] != (byte)(CommandHelper.AddressFlag + mainPanel.Address) || Helper.GetXor(answer) != 0)
        {
            throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
        }

        // A six-byte reply carries no records, so it is not queued.
        if (answer.Count == 6)
        {
            return;
        }

        // Answers are handed to LoopNewEvent through a queue, so when several are pending the
        // oldest is parsed first.
        newLineEvents.Enqueue(answer);
    }

    /// <summary>
    /// Parses one queued answer on the LoopNewEvent thread. Byte 2 is the sending panel's address
    /// and records start at index 5. An unknown nonzero address creates a Panel, or reuses
    /// mainPanel when byte 6 is PanelType and the address matches. Address 0 with no known panel
    /// drops the answer.
    /// </summary>
    private void ParseIvent(List<byte> answer)
    {
        if (answer[1] != CommandHelper.MessageMark)
        {
            return;
        }

        var panel = panels.FirstOrDefault(item => item.Address == answer[2]);
        if (panel == null && answer[2] != 0)
        {
            if (answer[6] == PanelType && mainPanel.Address == answer[2])
            {
                panel = mainPanel;
            }
            else
            {
                panel = new Panel { Address = answer[2] };
                panels.Add(panel);
            }
        }

        if (panel == null)
        {
            return;
        }

        panel.LastUpdate = DateTime.Now;
        // Each record is a length byte L followed by L−1 content bytes, with the command code
        // first. Example: L = 4 at index 5 gives content at 6..8, and the next record starts at 9.
        // The loop stops before the last byte, which holds the XOR.
        var i = 5;
        do
        {
            var contentLength = answer[i] - 1;
            var splitAnswers = answer.GetRange(i + 1, contentLength);
            var recordEvents = new List<(EEventType, Event.Event, List<Message>)>();
            lock (eventsLock)
            {
                switch (splitAnswers[0])
                {
                    case (byte)ECommand.NewDeviceState:
                        logger.Info($"Answer device state panel {panel.Address}");
                        recordEvents = DeviceHelper.ParseDeviceState(panel, splitAnswers, logger);

                        events.AddRange(recordEvents.Select(item => (item.Item1, item.Item2)));
                        break;
                    case (byte)ECommand.DeviceState:
                        logger.Info($"Answer device state on request panel {panel.Address}");
                        recordEvents = DeviceHelper.ParseDeviceState(panel, splitAnswers ,logger);
                        events.AddRange(recordEvents.Select(item => (item.Item1, item.Item2)));
                        panel.WaitResponse = false;
                        // A reply clears its panel's wait flag. The whole request ends once fewer
                        // panels are waiting than needRequestCount, which the request builder set.
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case (byte)ECommand.NewZoneState:
                    {
                        logger.Info($"Answer zone state panel {panel.Address}");
                        recordEvents = ZoneHelper.ParseZoneState(panel, splitAnswers, logger);
                        events.AddRange(recordEvents.Select(item => (item.Item1, item.Item2)));
                    }

                        break;
                    case (byte)ECommand.ZoneState:
                        logger.Info($"Answer zone state on request panel {panel.Address}");
                        recordEvents = ZoneHelper.ParseZoneState(panel, splitAnswers, logger);
                        events.AddRange(recordEvents.Select(item => (item.Item1, item.Item2)));
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case (byte)ECommand.PanelState: //Статус панели
                        logger.Info($"Answer panel state panel {panel.Address}");
                        recordEvents = PanelHelper.ParsePanelEvent(panel, splitAnswers, logger);

                        events.AddRange(recordEvents.Select(item => (item.Item1, item.Item2)));
                        // After each panel status, a Flags event carries the OR of every known
                        // panel's Flags, so consumers get the network-wide value and not one
                        // panel's.
                        events.Add((EEventType.Flags,
                            new FlagEvent { Flags = panels.Aggregate(0U, (u, p) => u | p.Flags) }));
                        break;
                    case 6: //Обновление индикаторов устроства
                        break;
                    case 7: //батарея, ток, напряжение и т.д. устроства
                        break;
                    case 8: //Обновление версии прошивки и плат устроства
                        break;
                    case (byte)ECommand.DeviceText: //Название устроства
                        events.AddRange(DeviceHelper.ParseText(panel, splitAnswers));
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 10: //Доп информация для устроства
                        break;
                    case (byte)ECommand.ZoneText: //Зона текст
                        var zoneTexts = ZoneHelper.ParseText(panel, splitAnswers);
                        events.AddRange(zoneTexts);
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case (byte)ECommand.PanelCommand: //Ответ с панели на команду клиента
                        // Only the messages in this parsed tuple are used, through AddMessages
                        // after the lock. Its event is not added to events.
                        recordEvents.Add(PanelHelper.ParsePanelCommand(panel, splitAnswers));
                        break;
                    case 13: //устроства конфигурации
                        break;
                    case (byte)ECommand.DeviceType: //Получить тип устроства
                        events.AddRange(DeviceHelper.UpdateDeviceType(panel, splitAnswers));
                        panel.WaitResponse = false;
                        // This case and the AnalogValue, DeviceFirmware and 32 cases end the wait
                        // only when no panel at all is waiting, not on the needRequestCount
                        // comparison.
                        if (panels.Count(item => item.WaitResponse) == 0)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case (byte)ECommand.PanelMessage:
                    {
                        logger.Info($"Answer panel message panel {panel.Address}");
                        events.AddRange(PanelHelper.ParsePanelMessage(panel, splitAnswers, logger));
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    }
                    case 15:
                        break;
                    case (byte)ECommand.PanelInfo:
                        switch (splitAnswers[1])
                        {
                            case 6:
                            {
                                logger.Info($"Answer message on panel info {panel.Address}");
                                // Panel info subtype 6 carries a three-byte little-endian serial
                                // at bytes 2–4, then type, format and version at 5, 7 and 9, and
                                // NextSerial at 11–13. CheckDuplicate follows NextSerial to walk
                                // the ring.
                                var serial = (uint)splitAnswers[2] | ((uint)splitAnswers[3] << 8) | ((uint)splitAnswers[4] << 16);
                                // Lookup is by serial, falling back to mainPanel, because the
                                // reply can describe a unit other than the one at the sending
                                // address. A new entry takes the sender's address.
                                var infoPanel = panels.FirstOrDefault(item => item.Serial == serial) ??
                                        (mainPanel.Serial == serial ? mainPanel : null);
                                if (infoPanel == null)
                                {
                                    infoPanel = new Panel { Serial = serial, Address = answer[2] };
                                    panels.Add(infoPanel);
                                }

                                infoPanel.Serial = serial;
                                infoPanel.Type = splitAnswers[5];
                                infoPanel.Format = splitAnswers[7];
                                infoPanel.Version = splitAnswers[9];
                                infoPanel.NextSerial = (uint)splitAnswers[11] | ((uint)splitAnswers[12] << 8) | ((uint)splitAnswers[13] << 16);
                                logger.Info($"Current panel info {panel.Address}; Serial:{infoPanel.Serial}; Format:{infoPanel.Format}; Version:{infoPanel.Version}; NetSerial:{infoPanel.NextSerial}");

                                // systems is keyed by serial here, so a unit already known through
                                // GetTypeVersion is not added again.
                                var knownSystem = systems.FirstOrDefault(it => it.Serial == serial);
                                if (knownSystem == null)
                                {
                                    systems.Add(infoPanel);
                                }

                                panel.WaitResponse = false;
                                if (panels.Count(item => item.WaitResponse) < needRequestCount)
                                {
                                    EndWaitResponse();
                                }
                                break;
                            }
                            case 7:
                            {
                                var serial = (uint)splitAnswers[2] | ((uint)splitAnswers[3] << 8) | ((uint)splitAnswers[4] << 16);
                                var infoPanel = panels.FirstOrDefault(item => item.Serial == serial) ??
                                        (mainPanel.Serial == serial ? mainPanel : null) ;
                                if (infoPanel == null)
                                {
                                    infoPanel = new Panel { Serial = serial, Address = answer[2] };
                                    panels.Add(infoPanel);
                                }

                                DeviceHelper.UpdateUnknownDeviceInfo(infoPanel, splitAnswers);
                                // The wait for this subtype ends only when Memory reaches 1023.
                                // This matches the polling condition in SendGetPanelInfoCommand's
                                // waitMemory mode.
                                if (infoPanel.Memory >= 1023)
                                {
                                    panel.WaitResponse = false;
                                    waitResponse = false;
                                }

                                break;
                            }
                            case 9: //Получение uid ключа на запись
                            {
                                var serial = (uint)splitAnswers[2] | ((uint)splitAnswers[3] << 8) | ((uint)splitAnswers[4] << 16);
                                var infoPanel = panels.FirstOrDefault(item => item.Serial == serial) ??
                                        (mainPanel.Serial == serial ? mainPanel : null) ;
                                if (infoPanel == null)
                                {
                                    infoPanel = new Panel { Serial = serial, Address = answer[2] };
                                    panels.Add(infoPanel);
                                }

                                // Bytes 5–12 are reversed and written as 16 uppercase hex digits
                                // without separators.
                                var accessKey = splitAnswers.GetRange(5, 8);
                                accessKey.Reverse();
                                infoPanel.AccessKey = BitConverter.ToString(accessKey.ToArray()).Replace("-", "");
                                panel.WaitResponse = false;
                                if (panels.Count(item => item.WaitResponse) < needRequestCount)
                                {
                                    EndWaitResponse();
                                }

                                break;
                            }
                        }

                        break;
                    case 17:
                        break;
                    case 18:
                        break;
                    case 19:
                        break;
                    case 20:
                        break;
                    case (byte)ECommand.PanelConfig: //Конфиг устроств на панели
                        events.AddRange(PanelHelper.ParsePanelConfig(panel, splitAnswers, logger));
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 22:
                        break;
                    case (byte)ECommand.Event: //События панели
                        // In ReadEvent state, Event records drive the archive reader. Any other
                        // state treats them as the live log.
                        if (monitoringState == EMonitoringState.ReadEvent)
                        {
                            // An index of 255/255 marks a log-info record, not a log block. The
                            // first one fixes both archive cursors at lastEvent, and later ones
                            // leave the cursors where they are.
                            if (splitAnswers[1] == 255 && splitAnswers[2] == 255)
                            {
                                (maxEventCount, lastEvent) = PanelHelper.GetEventInfo(splitAnswers);
                                lastEvent--;
                                if (lastResponceEventRead == 0)
                                {
                                    lastResponceEventRead = lastReadEventRead = lastEvent;
                                }
                                logger.Debug(
                                    $"LastEvent {lastEvent}, MaxEventCount {maxEventCount}");
                                mainPanel.WaitResponse = false;
                                EndWaitResponse();
                            }
                            else
                            {
                                var eventIndex = splitAnswers[1] + (splitAnswers[2] << 8);
                                // Only the block that was requested is accepted. A block at any
                                // other index leaves waitResponse set, so Loop's timeout ends the
                                // wait and the same block is requested again.
                                if (lastReadEventRead == eventIndex)
                                {
                                    var (messages, result) =
                                        PanelHelper.ParseMessages(splitAnswers, lastReadEventRead, eventIndex, maxEventCount, logger);

                                    lock (archiveMessagesLock)
                                    {
                                        var vestaMessages = messages.ToList();
                                        // Moves the cursor back one block of
                                        // Helper.EventBlockSize. When that would go below zero,
                                        // the cursor wraps to a position counted back from
                                        // maxEventCount.
                                        lastReadEventRead =
                                            eventIndex - Helper.EventBlockSize < 0
                                                ? maxEventCount - Helper.EventBlockSize - eventIndex
                                                : eventIndex - Helper.EventBlockSize;
                                        if (needReadEventCount != 0)
                                        {
                                            // Count mode trims the last block to the remaining
                                            // quota and stops reading. Example: need 10, read 7,
                                            // block of 5 gives 7 + 5 > 10, so 3 are kept, the
                                            // total becomes 10 and the state returns to Connect.
                                            if (readEventCount + vestaMessages.Count > needReadEventCount)
                                            {
                                                vestaMessages = vestaMessages.GetRange(0, needReadEventCount - readEventCount);
                                                monitoringState = EMonitoringState.Connect;
                                            }

                                            readEventCount += vestaMessages.Count;
                                            archiveMessages.AddRange(vestaMessages);
                                        }
                                        else
                                        {
                                            // In date mode only the messages on or after
                                            // lastDateTime are kept, and reading stops when an
                                            // older one appears, or when the cursor gets back to
                                            // where it started.
                                            archiveMessages.AddRange(vestaMessages.Where(item => item.Item2.DateTime >= lastDateTime));
                                            if (vestaMessages.Any(item => item.Item2.DateTime < lastDateTime) ||
                                                lastResponceEventRead == lastReadEventRead)
                                            {
                                                monitoringState = EMonitoringState.Connect;
                                            }
                                        }

                                        // A false result from ParseMessages ends archive reading
                                        // whichever mode is active.
                                        if (!result)
                                        {
                                            monitoringState = EMonitoringState.Connect;
                                        }
                                    }

                                    mainPanel.WaitResponse = false;
                                    EndWaitResponse();
                                }
                            }
                        }
                        else
                        {
                            logger.Info($"Answer message on request panel {panel.Address}");
                            if (splitAnswers[1] == 255 && splitAnswers[2] == 255)
                            {
                                (maxEventCount, lastEvent) = PanelHelper.GetEventInfo(splitAnswers);
                                lastEvent--;
                                // The live cursors are set only once, from the first log-info
                                // answer, so live reading begins at the log's current end and
                                // history is not replayed.
                                if (lastReadEvent == 0)
                                {
                                    lastResponceEvent = lastReadEvent = lastEvent;
                                }

                                logger.Info($"LastEvent {lastEvent}, MaxEventCount {maxEventCount} panel {panel.Address}");
                            }
                            else
                            {
                                var eventIndex = splitAnswers[1] + (splitAnswers[2] << 8);
                                lock (messagesLock)
                                {
                                    var (message, _) = PanelHelper.ParseMessages(splitAnswers, lastReadEvent, eventIndex, maxEventCount, logger);
                                    messages.AddRange(message);
                                }

                                // Parsed messages go to the live message list, and the cursor
                                // follows the block just parsed.
                                lastReadEvent = eventIndex;
                            }

                            panel.WaitResponse = false;
                            if (panels.Count(item => item.WaitResponse) < needRequestCount)
                            {
                                EndWaitResponse();
                            }
                        }

                        break;
                    case 24:
                        break;
                    case (byte)ECommand.AnalogValue:
                        events.AddRange(DeviceHelper.UpdateAnalogValue(panel, splitAnswers, logger));
                        if (panels.Count(item => item.WaitResponse) == 0)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 26:
                        break;
                    case 27:
                        break;
                    case 28:
                        break;
                    case (byte)ECommand.PanelText:
                        events.AddRange(PanelHelper.ParseText(panels, splitAnswers));
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) < needRequestCount)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 30:
                        break;
                    case (byte)ECommand.DeviceFirmware:
                        DeviceHelper.UpdateFirmwareBoardVersionValue(panel, splitAnswers);
                        if (panels.Count(item => item.WaitResponse) == 0)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 32:
                        DeviceHelper.UpdateUnknownDeviceInfo(panel, splitAnswers);
                        panel.WaitResponse = false;
                        if (panels.Count(item => item.WaitResponse) == 0)
                        {
                            EndWaitResponse();
                        }

                        break;
                    case 33:
                        break;
                }
            }

            // Messages produced by the record handlers are added after eventsLock is released.
            // AddMessages takes only messagesLock.
            AddMessages(recordEvents.SelectMany(item => item.Item3).ToList());

            i = i + contentLength + 1;
        } while (i < answer.Count - 1);
    }

    /// <summary>
    /// Sends the client's PanelCommand payload, then parses a copy prefixed with the command code
    /// as if it came from address 0. This way the client's own command also appears as a message.
    /// </summary>
    internal void SendClientCommand(List<byte> message)
    {
        var command = CommandHelper.SendMessageCommand(ECommand.PanelCommand, message, mainPanel.Address,
            ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);
        List<byte> answerMessage = new()
        {
            (byte)ECommand.PanelCommand
        };
        answerMessage.AddRange(message);
        var (_, _, vestaMessage) = PanelHelper.ParsePanelCommand(new Panel { Address = 0 }, answerMessage);
        AddMessages(vestaMessage);
    }

    /// <summary>
    /// Waits in 1 s steps, up to three times, while the panel is unknown or still waiting for a
    /// reply. It returns the panel even if it is still waiting, or null if it never appeared.
    /// </summary>
    private Panel? WaitPanel(int addressPanel)
    {
        var count = 0;
        while (count < 3 &&
               (panels.FirstOrDefault(item => item.Address == addressPanel)?.WaitResponse ?? true))
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
            count++;
        }
        return panels.FirstOrDefault(item => item.Address == addressPanel);
    }

    internal IEnumerable<(uint serial, uint version, uint format)> GetVersions(List<uint> serials)
    {
        // Waits about one second per step, up to three steps per serial, while the main panel is
        // still loading or any requested serial is not yet among the known panels.
        for (var i = 0; i < 3 * serials.Count && (mainPanel.PanelLoading || serials.Any(item => panels.FirstOrDefault(it => it.Serial == item) == null)); i++)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }

        var versions = new List<(uint serial, uint version, uint format)>();
        // Serials are sent 20 per packet. Each packet has a five-byte header, one six-byte
        // GetPanelInfo record per serial and a trailing XOR. The method then blocks until
        // waitResponse clears before building the next packet.
        serials.Chunk(20).ToList().ForEach(item =>
        {
            var payload = new List<byte>
            {
                (byte)(CommandHelper.AddressFlag + mainPanel.Address),
                CommandHelper.MessageMark,
                0,
                evenByteEvents,
                0
            };
            foreach (var serial in item)
            {
                var panel = panels.FirstOrDefault(it => it.Serial == serial);
                if (panel != null)
                {
                    panel.WaitResponse = true;
                }
                payload.AddRange(new List<byte>
                {
                    6,
                    (byte)ECommand.GetPanelInfo,
                    (byte)serial,
                    (byte)(serial >> 8),
                    (byte)(serial >> 16),
                    8
                });
            }

            payload.Add(Helper.GetXor(payload));
            evenByteEvents++;
            commander.SendCommand(payload, mainPanel.Address);
            waitResponse = true;
            while (waitResponse)
            {
                Thread.Sleep(MaxCountElementOnePanel * 50);
            }
        });
        serials.ForEach(serial =>
        {
            var panel = panels.FirstOrDefault(it => it.Serial == serial);
            // A serial that never answered is reported as (serial, 0, 0), so the result always has
            // one entry per requested serial in input order.
            versions.Add(panel != null ? (panel.Serial, panel.Version, panel.Format) : (serial,0,0));
        });
        return versions;
    }

    internal IEnumerable<(uint, byte)> GetDeviceSerials(uint panelSerial, CancellationToken cancellationToken)
    {
        var panel = GetPanel(panelSerial);

        if(panel == null)
        {
            return new List<(uint, byte)>();
        }
        // Blocks until the device list reply has filled panel.Memory or the token is cancelled,
        // and then reads the serials from the panel object.
        SendGetPanelInfoCommand(panel, panelSerial, subtype : 9, waitMemory: true, cancellationToken: cancellationToken);
        return DeviceHelper.GetSerials(panel);
    }

    internal byte GetDeviceType(uint panelSerial, CancellationToken cancellationToken)
    {
        var panel = GetPanel(panelSerial, cancellationToken);

        if(panel == null)
        {
            return 0;
        }

        SendGetPanelInfoCommand(panel, panelSerial, subtype : 8, cancellationToken: cancellationToken);
        return DeviceHelper.GetDeviceType(panel);
    }

    /// <summary>
    /// Waits 1 s per step while the serial is unknown or its panel is waiting. The limit is three
    /// steps per known panel, with a minimum of three, and cancellation ends it early. It returns
    /// null only if the serial never appears.
    /// </summary>
    private Panel? GetPanel(uint panelSerial, CancellationToken ct = default)
    {
        var count = 0;
        //Check Answer from other packet
        while (count < (panels.Count > 1 ? panels.Count * 3 : 3) && (panels.FirstOrDefault(item => item.Serial == panelSerial)?.WaitResponse ?? true))
        {
            if (ct.IsCancellationRequested)
            {
                break;
            }

            Thread.Sleep(MaxCountElementOnePanel * 50);
            count++;
        }

        return panels.FirstOrDefault(item => item.Serial == panelSerial);
    }

    private void SendGetPanelInfoCommand(Panel panel, uint panelSerial, byte subtype, bool waitMemory = false, CancellationToken cancellationToken = default)
    {
        // Payload is the three low serial bytes, little-endian, followed by the subtype and a
        // constant 1.
        var payload = new List<byte>(5)
        {
            (byte)(panelSerial), (byte)(panelSerial >> 8), (byte)(panelSerial >> 16), subtype, 1
        };

        var payloadCommand = CommandHelper.SendMessageCommand(ECommand.PanelCommand, payload, mainPanel.Address,
            ref evenByteEvents, connectAddress);
        commander.SendCommand(payloadCommand, mainPanel.Address);
        panel.WaitResponse = true;
        waitResponse = true;
        // In memory mode it polls every 5 s. It stops on cancellation or when Memory reaches 1023,
        // and otherwise keeps going until the response wait has ended and two minutes have passed.
        // It returns without the 1 s spin used below.
        if (waitMemory)
        {
            var startTime = DateTime.Now;
            do
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                Thread.Sleep(TimeSpan.FromSeconds(5));
                if (panel.Memory >= 1023)
                {
                    break;
                }
            } while (waitResponse || DateTime.Now - startTime < TimeSpan.FromMinutes(2));

            return;
        }

        while (waitResponse)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }
    }

    internal string GetAccessKey(uint panelSerial)
    {
        var count = 0;
        //Check Answer from other packet
        while (count < (panels.Count > 1 ? panels.Count * 3 : 3) &&
               (panels.FirstOrDefault(item => item.Serial == panelSerial)?.WaitResponse ?? true))
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
            count++;
        }

        var panel = panels.FirstOrDefault(item => item.Serial == panelSerial);
        if (panel == null)
        {
            return string.Empty;
        }

        var payload = new List<byte>(4)
        {
            (byte)(panelSerial), (byte)(panelSerial >> 8), (byte)(panelSerial >> 16), 10
        };

        var command = CommandHelper.SendMessageCommand(ECommand.PanelCommand, payload, mainPanel.Address, ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);
        panel.WaitResponse = true;
        waitResponse = true;
        while (waitResponse)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }

        // Returns whatever the parse thread stored in AccessKey, or its earlier value if Loop's
        // timeout ended the wait first.
        return panel.AccessKey;
    }

    /// <summary>
    /// Walks the ring of units from the main panel's serial by repeatedly asking for panel info and
    /// following NextSerial. It stops when NextSerial is 0 or missing, or when the walk returns to
    /// the start. Any exception is logged and the systems found so far are returned.
    /// </summary>
    internal List<Panel> CheckDuplicate()
    {
        try
        {
            // Gives any pending request up to three seconds per known panel to finish before
            // sending the first query.
            for (var i = 0; i < panels.Count * 3 && waitResponse; i++)
            {
                Thread.Sleep(MaxCountElementOnePanel * 50);
            }

            var mainSerial = mainPanel.Serial;
            uint? currentSerial = mainPanel.Serial;
            do
            {
                var payload = new List<byte>
                {
                    (byte)(CommandHelper.AddressFlag + mainPanel.Address),
                    CommandHelper.MessageMark,
                    0,
                    evenByteEvents,
                    0,
                    6,
                    (byte)ECommand.GetPanelInfo,
                    (byte)currentSerial.Value,
                    (byte)(currentSerial >> 8),
                    (byte)(currentSerial >> 16),
                    8
                };
                payload.Add(Helper.GetXor(payload));
                evenByteEvents++;
                logger.Info($"Request for information {currentSerial}");
                commander.SendCommand(payload, mainPanel.Address);
                waitResponse = true;
                waitResponseCount = 0;
                // Waits until the queried serial is in systems with a NextSerial value, or until
                // waitResponse clears.
                while (waitResponse &&
                       systems.FirstOrDefault(it => it.Serial == currentSerial)?.NextSerial == null)
                {
                    Thread.Sleep(MaxCountElementOnePanel * 50);
                }

                var system = systems.FirstOrDefault(it => it.Serial == currentSerial);
                if (system?.NextSerial == 0)
                {
                    currentSerial = null;
                }
                else
                {
                    currentSerial = system?.NextSerial ?? null;
                }
                logger.Info($"CurrentSerial {currentSerial}");
            } while (currentSerial != null && currentSerial != mainSerial);
        }
        catch (Exception exception)
        {
            logger.Exception(exception);
        }
        return systems.ToList();
    }

    /// <summary>
    /// Asks one device for its analog values and blocks until the reply or Loop's timeout. First
    /// throws InvalidOperationException if the panel has no device at that address.
    /// </summary>
    internal Dictionary<EAnalogType, byte> GetAnalogValue(int addressPanel, int addressDevice)
    {
        var panel = WaitPanel(addressPanel);
        if (panel == null)
        {
            return new Dictionary<EAnalogType, byte>();
        }

        // Device address comes before panel address, the same order as in the other per-device
        // requests below.
        var payload = new List<byte>(2) {(byte)addressDevice, (byte)addressPanel};
        var command = CommandHelper.SendMessageCommand(ECommand.GetAnalogValue, payload, mainPanel.Address, ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);

        panel.WaitResponse = true;
        // The reply handler matches WaitResponseAddress to the device the reply belongs to.
        panel.WaitResponseAddress = (byte)addressDevice;
        waitResponse = true;
        while (waitResponse)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }

        return panel.Devices.First(item => item.Address == (byte) addressDevice).AnalogSignals;
    }

    internal (byte firmware, byte boardVersion) GetFirmwareBoardVersionValue(int addressPanel, int addressDevice)
    {
        var panel = WaitPanel(addressPanel);
        if (panel == null)
        {
            return (0, 0);
        }

        var payload = new List<byte>(2) {(byte)addressDevice, (byte)addressPanel};
        var command = CommandHelper.SendMessageCommand(ECommand.GetFirmwareBoardVersionValue, payload, mainPanel.Address, ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);

        panel.WaitResponse = true;
        panel.WaitResponseAddress = (byte)addressDevice;
        waitResponse = true;
        while (waitResponse)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }

        var device = panel.Devices.First(item => item.Address == (byte) addressDevice);
        return (device.Firmware, device.BoardVersion);
    }

    public void UpdateNameDevice(int addressPanel, int addressDevice)
    {
        var message = new List<byte>(2) {(byte) addressDevice, (byte) addressPanel};
        // Fire-and-forget. The panel is marked waiting, but waitResponse is not set, so Loop keeps
        // sending its own requests.
        SendCommand(addressPanel, ECommand.GetStatesDevice, message);
    }

    public void GetDeviceType(int addressPanel, int addressDevice)
    {
        var message = new List<byte>(2) {(byte) addressDevice, (byte) addressPanel};
        SendCommand(addressPanel, ECommand.GetDeviceType, message);
    }

    public void UpdateNameZone(int addressPanel, int addressZone)
    {
        var message = new List<byte>(2) {(byte)addressZone, (byte)addressPanel};
        SendCommand(addressPanel, ECommand.GetStatesZone, message);
    }

    public void UpdateNamePanel(int addressPanel)
    {
        // The second byte is the address of the first panel whose serial passes IsHasEvent. First
        // throws if no such panel is known.
        var message = new List<byte>(2) {(byte) addressPanel, panels.First(i => IsHasEvent(i.Serial)).Address};
        SendCommand(addressPanel, ECommand.GetPanelConfig, message);
    }

    private void SendCommand(int panelAddress, ECommand commandType, List<byte> message)
    {
        var panel = WaitPanel(panelAddress);
        if (panel == null)
        {
            return;
        }

        var getStatusCommand = CommandHelper.SendMessageCommand(commandType, message, mainPanel.Address,
            ref evenByteEvents, connectAddress);
        commander.SendCommand(getStatusCommand, mainPanel.Address);
        panel.WaitResponse = true;
    }

    /// <summary>
    /// Only records the target panel and the ReadText state. Loop then calls UpdateName whenever no
    /// reply is pending.
    /// </summary>
    public void UpdateElementsName(int panelAddress)
    {
        monitoringState = EMonitoringState.ReadText;
        updateNamePanelAddress = panelAddress;
    }

    public void StartCollectDeviceType(int panelAddress)
    {
        monitoringState = EMonitoringState.ReadType;
        getDeviceTypePanelAddress = panelAddress;
    }

    public void StopUpdateElementName()
    {
        monitoringState = EMonitoringState.Connect;
        updateNamePanelAddress = 0;
    }

    public void StopLoadDeviceType()
    {
        monitoringState = EMonitoringState.Connect;
        getDeviceTypePanelAddress = 0;
    }

    internal void SetTime(DateTime dateTime)
    {
        var data = new List<byte>();

        data.AddRange(Helper.GetDateTimeInBytes(dateTime));
        var command = CommandHelper.SendMessageCommand(ECommand.SetTime, data, mainPanel.Address, ref evenByteEvents, connectAddress);
        commander.SendCommand(command, mainPanel.Address);

        // Removing the throttle key lets the next idle pass ask the panel for its last event
        // number at once, without waiting for the key to expire.
        var key = $"RealtimeEvents_{mainPanel.Serial}";
        if (MemoryCache.Default.Contains(key))
        {
            _ = MemoryCache.Default.Remove(key);
        }

        lock (messagesLock)
        {
            messages.Add((EMessageType.EvSystemChange, new SystemMessage(DateTime.Now, 0, ESystemMessageType.EvsysTimeChange, string.Empty)));
        }
    }

    /// <summary>
    /// Maps each message to its EMessageType by runtime type. A message of any other type is
    /// dropped.
    /// </summary>
    private void AddMessages(List<Message> vestaMessages)
    {
        lock (messagesLock)
        {
            vestaMessages.ForEach(item =>
            {
                switch (item)
                {
                    case DeviceMessage deviceMessage:
                        messages.Add((EMessageType.EvDeviceChange, deviceMessage));
                        break;
                    case ZoneMessage zoneMessage:
                        messages.Add((EMessageType.EvZoneChange, zoneMessage));
                        break;
                    case SystemMessage systemMessage:
                        messages.Add((EMessageType.EvSystemChange, systemMessage));
                        break;
                    case PanelMessage panelMessage:
                        messages.Add((EMessageType.EvPanelChange, panelMessage));
                        break;
                }
            });
        }
    }

    /// <summary>
    /// Cancels all loops, then waits for Loop's task. ObjectDisposedException from the wait is
    /// ignored.
    /// </summary>
    public void Dispose()
    {
        cancelTokenSource.Cancel();
        try
        {
            task?.Wait();
        }
        catch (ObjectDisposedException)
        {
        }

        task?.Dispose();
    }

    /// <summary>
    /// Picks one request per call. First it sends config requests for panels missing devices or
    /// zones, then device states, then zone states. Each request sets waitResponse, so the next
    /// step runs on a later idle pass after the reply.
    /// </summary>
    private void BuildConfig()
    {
        // Panels whose devices and zones are loaded and all have a state are flagged as loading.
        // That removes them from sendPanels and from future state requests.
        panels.Where(item => item is {PanelLoading: false, DeviceLoaded: true} &&
                             item.Devices.All(it => it.State != null) && item is {ZoneLoaded: true} &&
                             item.Zones.All(it => it.State != null)).ToList().ForEach(item => { item.PanelLoading = true; });

        // Panels already waiting, flagged as loading, or marked NotConnect are skipped.
        var sendPanels = panels.Where(item => item is {WaitResponse: false, PanelLoading: false} && !(item.States?.HasFlag(EPanelState.NotConnect) ?? false)).ToList();
        if (sendPanels.Count == 0)
        {
            if (panels.Count != 0)
            {
                // Nothing is left to send, so the state becomes Connect, but only when at least
                // one panel is known. The panel's new log entries are then read as live messages.
                monitoringState = EMonitoringState.Connect;
                GetPanelEvents();
            }
            return;
        }


        monitoringState = EMonitoringState.Init;

        var needLoadConfig = sendPanels.Where(item => !item.DeviceLoaded || !item.ZoneLoaded).ToList();
        if (needLoadConfig.Count != 0)
        {
            PanelHelper.GetConfig(needLoadConfig, mainPanel.Address, commander, ref evenByteEvents, ref waitResponse,
                ref needRequestCount, connectAddress);
            waitResponseCount = 0;
            return;
        }

        var noLoadedDevice = sendPanels.SelectMany(item => item.Devices.Where(it => it.State == null)).ToList();
        if (noLoadedDevice.Count != 0)
        {
            var currentDevice = new List<Device>();
            var countDevices = 0;
            var i = 0;
            do
            {
                if (i > sendPanels.Count - 1)
                {
                    break;
                }
                // Each panel gives at most 20 records, and the total is capped at 60. Example:
                // panels with 25, 30 and 40 unloaded devices give 20 + 20 + 20 = 60 in one
                // request. With only two panels the loop breaks at 40.
                var count = MaxCountElementInMessage - countDevices > MaxCountElementOnePanel ? MaxCountElementOnePanel : MaxCountElementInMessage - countDevices;
                var needUpdateDevice = sendPanels[i].Devices
                    .Where(item => item.State == null && noLoadedDevice.Contains(item))
                    .Take(count).ToList();
                needUpdateDevice.ForEach(item =>
                {
                    _ = noLoadedDevice.Remove(item);
                });
                currentDevice.AddRange(needUpdateDevice);
                countDevices += needUpdateDevice.Count;
                i++;
            } while (countDevices < MaxCountElementInMessage && noLoadedDevice.Count != 0);

            var devicePanelAddresses = currentDevice.Select(it => it.PanelAddress).Distinct().ToList();

            logger.Info("Get Statuses device "+string.Join(", ", currentDevice.Select(item => $"{item.PanelAddress}.{item.Address}")));

            // Only the panels owning the chosen devices are passed, so only those are marked as
            // waiting for this request.
            PanelHelper.GetStatusesDevices(currentDevice, mainPanel.Address, panels.Where(item => devicePanelAddresses.Contains(item.Address)).ToList(), commander, ref evenByteEvents, ref waitResponse, ref needRequestCount, connectAddress);
            waitResponseCount = 0;
            return;
        }

        var noLoadedZone = sendPanels.SelectMany(item => item.Zones.Where(it => it.State == null)).ToList();
        if (noLoadedZone.Count == 0)
        {
            // No config, device or zone is missing, so nothing is sent on this pass.
            return;
        }

        var currentZone = new List<Zone>();
        var countZones = 0;
        var j = 0;
        do
        {
            if (j > sendPanels.Count - 1)
            {
                break;
            }
            var count = MaxCountElementInMessage - countZones > MaxCountElementOnePanel ? MaxCountElementOnePanel : MaxCountElementInMessage - countZones;
            var zones = sendPanels[j].Zones
                .Where(item => item.State == null && noLoadedZone.Contains(item)).Take(count).ToList();
            zones.ForEach(item =>
            {
                _ = noLoadedZone.Remove(item);
            });
            currentZone.AddRange(zones);
            countZones += zones.Count;
            j++;
        } while (countZones < MaxCountElementInMessage && noLoadedZone.Count != 0);

        var zonePanelAddresses = currentZone.Select(it => it.PanelAddress).Distinct().ToList();
        logger.Info("Get Statuses zone "+string.Join(", ", currentZone.Select(item => $"{item.PanelAddress}.{item.Address}")));
        PanelHelper.GetStatusesZones(currentZone, mainPanel.Address, panels.Where(item => zonePanelAddresses.Contains(item.Address)).ToList(), commander, ref evenByteEvents, ref waitResponse, ref needRequestCount, connectAddress);
        waitResponseCount = 0;
    }

    private void UpdateName()
    {
        var panel = panels.FirstOrDefault(item => item.Address == updateNamePanelAddress);
        if (panel == null)
        {
            return;
        }

        // Names load five devices per request, then zones five at a time. When neither is missing,
        // the state returns to Connect.
        var needUpdateDevice = panel.Devices.Where(it => string.IsNullOrEmpty(it.TextForLoaded)).ToList();
        if (needUpdateDevice != null && needUpdateDevice.Any())
        {
            PanelHelper.UpdateNameDevices(needUpdateDevice.Take(5).ToList(), mainPanel.Address, panel, commander,
                ref evenByteEvents, ref waitResponse, ref needRequestCount, connectAddress);
            return;
        }

        var needUpdateZone = panel.Zones.Where(it => string.IsNullOrEmpty(it.TextForLoaded)).ToList();
        if (needUpdateZone != null && needUpdateZone.Any())
        {
            PanelHelper.UpdateNameZones(needUpdateZone.Take(5).ToList(), mainPanel.Address, panel, commander, ref evenByteEvents, ref waitResponse, ref needRequestCount, connectAddress);
            return;
        }

        monitoringState = EMonitoringState.Connect;
        updateNamePanelAddress = 0;
    }

    private void UpdateType()
    {
        var panel = panels.FirstOrDefault(item => item.Address == getDeviceTypePanelAddress);
        if (panel == null)
        {
            return;
        }

        // Types load twelve devices per request, choosing devices whose type is still None.
        var needUpdateDevice = panel.Devices.Where(it => it.DeviceType == EPollerDeviceType.None).ToList();
        if (needUpdateDevice != null && needUpdateDevice.Any())
        {
            PanelHelper.UpdateTypeDevices(needUpdateDevice.Take(12).ToList(), mainPanel.Address, panel, commander,
                ref evenByteEvents, ref waitResponse, ref needRequestCount, connectAddress);
            return;
        }

        monitoringState = EMonitoringState.Connect;
        getDeviceTypePanelAddress = 0;
    }

    /// <summary>
    /// Sends one GetEvent request and expects the three-byte package acknowledgment. A different
    /// acknowledgment throws WrongAnswer, and Loop's catch restarts initialization. In ReadEvent
    /// state it asks for the log info first and then the block at the archive cursor. Otherwise it
    /// reads the live log.
    /// </summary>
    private void GetPanelEvents()
    {
        if (monitoringState == EMonitoringState.ReadEvent)
        {
            if (lastResponceEventRead == 0)
            {
                List<byte> eventRequest = new()
                {
                    (byte)readPanelId,
                    255,
                    255
                };
                var command = CommandHelper.SendMessageCommand(ECommand.GetEvent, eventRequest, mainPanel.Address, ref evenByteEvents, connectAddress);
                var answer = commander.SendAndReceive(command, 3);
                if (!answer.SequenceEqual(CommandHelper.PackageResponse(mainPanel.Address)))
                {
                    throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
                }

                mainPanel.WaitResponse = true;
                waitResponse = true;
                waitResponseCount = 0;
            }
            else
            {
                List<byte> eventRequest = new()
                {
                    (byte)readPanelId,
                    (byte)lastReadEventRead,
                    (byte)(lastReadEventRead >> 8)
                };
                var command = CommandHelper.SendMessageCommand(ECommand.GetEvent, eventRequest, mainPanel.Address, ref evenByteEvents, connectAddress);
                var answer = commander.SendAndReceive(command, 3);
                if (!answer.SequenceEqual(CommandHelper.PackageResponse(mainPanel.Address)))
                {
                    throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
                }

                mainPanel.WaitResponse = true;
                waitResponse = true;
                waitResponseCount = 0;
                Console.WriteLine($"Get event index {lastReadEventRead - 6}-{lastReadEventRead}");
            }
        }
        else
        {
            // The live cursor is behind the newest event, so the next index from Helper.CalcEvent
            // is requested. The request goes to the main panel if it is a panel, otherwise to the
            // first panel passing IsHasEvent.
            if (lastResponceEvent < lastEvent)
            {
                lastResponceEvent = Helper.CalcEvent(lastResponceEvent, lastEvent);
                var eventRequest = new List<byte>
                {
                    mainPanel.IsPanel ? mainPanel.Address : panels.First(item => IsHasEvent(item.Serial)).Address, (byte) lastResponceEvent,
                    (byte) (lastResponceEvent >> 8)
                };
                var command = CommandHelper.SendMessageCommand(ECommand.GetEvent, eventRequest, mainPanel.Address, ref evenByteEvents, connectAddress);
                var answer = commander.SendAndReceive(command, 3);
                if (!answer.SequenceEqual(CommandHelper.PackageResponse(mainPanel.Address)))
                {
                    throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
                }

                mainPanel.WaitResponse = true;
            }
            else
            {
                var key = $"RealtimeEvents_{mainPanel.Serial}";
                if (MemoryCache.Default.Contains(key))
                {
                    return;
                }
                // Throttles the last-event-number query with a cache key that expires after 4 s
                // per known panel, or 5 s when none is known. Example: 3 panels allow one query
                // every 12 s.
                _ = MemoryCache.Default.Add(key, string.Empty, DateTime.Now + TimeSpan.FromSeconds(panels.Count == 0 ? 5 : panels.Count * 4));
                // If the main unit is not a panel and no known panel passes IsHasEvent, the
                // throttle key is set but nothing is sent.
                if (!mainPanel.IsPanel)
                {
                    if (!panels.Any(item => IsHasEvent(item.Serial)))
                    {
                        return;
                    }
                }

                var panelAddress = mainPanel.IsPanel ? mainPanel.Address : panels.First(item => IsHasEvent(item.Serial)).Address;
                logger.Info($"Get last event number panel address {panelAddress}");
                List<byte> eventRequest = new()
                {
                    panelAddress,
                    255,
                    255
                };
                var command = CommandHelper.SendMessageCommand(ECommand.GetEvent, eventRequest, mainPanel.Address, ref evenByteEvents, connectAddress);
                var answer = commander.SendAndReceive(command, 3);
                if (!answer.SequenceEqual(CommandHelper.PackageResponse(mainPanel.Address)))
                {
                    throw new SdkException(SdkException.ErrorTypes.WrongAnswer);
                }

                mainPanel.WaitResponse = true;
            }
        }
    }

    /// <summary>
    /// Reads the archive back to midnight, days days ago, in date mode, and blocks in 1 s steps
    /// until the reader leaves ReadEvent. Example: days = 2 keeps messages from the start of the
    /// day before yesterday.
    /// </summary>
    public List<(EMessageType, Message)> GetEventsOffDays(int panelId, int days)
    {
        monitoringState = EMonitoringState.ReadEvent;
        readPanelId = panelId;
        lastDateTime = DateTime.Now.Date.AddDays(-days);
        needReadEventCount = 0;
        lastReadEventRead = 0;
        lastResponceEventRead = 0;
        while (monitoringState == EMonitoringState.ReadEvent)
        {
            Thread.Sleep(MaxCountElementOnePanel * 50);
        }
        return GetArchiveMessages();
    }

    /// <summary>
    /// Starts date-mode archive reading without blocking. Results are collected through
    /// GetArchiveMessages.
    /// </summary>
    public void StartLoadEvent(int panelId, DateTime dateTime)
    {
        monitoringState = EMonitoringState.ReadEvent;
        readPanelId = panelId;
        lastDateTime = dateTime;
        readEventCount = 0;
        needReadEventCount = 0;
        lastReadEventRead = 0;
        lastResponceEventRead = 0;
    }

    /// <summary>
    /// Starts count-mode reading. A countEvent of 0 gives date mode instead, using whatever
    /// lastDateTime holds.
    /// </summary>
    public void StartLoadEvent(int panelId, int countEvent)
    {
        monitoringState = EMonitoringState.ReadEvent;
        readPanelId = panelId;
        readEventCount = 0;
        needReadEventCount = countEvent;
        lastReadEventRead = 0;
        lastResponceEventRead = 0;
    }

    /// <summary>
    /// Only changes the state. The archive cursors keep their values until the next start call
    /// resets them.
    /// </summary>
    public void StopLoadEvent()
    {
        monitoringState = EMonitoringState.Connect;
    }

    private static bool IsHasEvent(uint serial)
    {
        return serial >= 10300000;
    }

    private void EndWaitResponse()
    {
        waitResponse = false;
        waitResponseCount = 0;
    }

    /// <summary>
    /// The outer loop restarts initialization 300 ms after any exception. The inner loop first
    /// polls for changes and hands them to GetEvents. When nothing changed it either dispatches on
    /// monitoringState, if idle, or counts toward the wait timeout.
    /// </summary>
    private void Loop()
    {
        while (!cancelTokenSource.Token.WaitHandle.WaitOne(300))
        {
            try
            {
                InitPanel();
                while (!cancelTokenSource.Token.IsCancellationRequested)
                {
                    if (CommandHelper.IfChanges(commander, mainPanel.Address))
                    {
                        GetEvents();
                        continue;
                    }

                    if (!waitResponse)
                    {
                        waitResponseCount = 0;
                        switch (monitoringState)
                        {
                            case EMonitoringState.ReadEvent:
                                GetPanelEvents();
                                break;
                            case EMonitoringState.ReadText:
                                UpdateName();
                                break;
                            case EMonitoringState.ReadType:
                                UpdateType();
                                break;
                            case EMonitoringState.NoConnect:
                            case EMonitoringState.Connect:
                            default:
                                if (isNeedGetStates)
                                {
                                    BuildConfig();
                                }

                                break;
                        }
                    }
                    else
                    {
                        // The timeout counts loop passes, not time. The limit is 50 passes per
                        // known panel, or 300 when there is at most one panel. When it is reached,
                        // every panel's wait flag is cleared along with waitResponse.
                        if (waitResponseCount == (panels.Count > 1 ? panels.Count * 50 : 300))
                        {
                            EndWaitResponse();
                            panels.ForEach(item =>
                            {
                                item.WaitResponse = false;
                            });
                        }
                        else
                        {
                            waitResponseCount++;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Exception(exception);
            }
        }
    }

    /// <summary>
    /// Parsing happens only on this thread. When the queue is empty it sleeps 100 ms.
    /// </summary>
    private void LoopNewEvent()
    {
        while (!cancelTokenSource.IsCancellationRequested)
        {
            try
            {
                // Checking for items first lets the thread sleep 100 ms when the queue is empty.
                if (!newLineEvents.Any())
                {
                    Thread.Sleep(MaxCountElementOnePanel * 5);
                    continue;
                }

                if (newLineEvents.TryDequeue(out var item))
                {
                    ParseIvent(item);
                }
            }
            catch (Exception exception)
            {
                logger.Exception(exception);
            }
        }
    }

    /// <summary>
    /// Starts checking 30 s after launch and then every 10 s. A panel is marked NotConnect if it
    /// was silent longer than timeToLive, is not already marked, has a nonzero serial and has a
    /// known state.
    /// </summary>
    private void CheckNoConnect()
    {
        Thread.Sleep(TimeSpan.FromSeconds(30));
        while (!cancelTokenSource.Token.WaitHandle.WaitOne(10000))
        {
            try
            {
                panels.ForEach(panel =>
                {
                    if ((DateTime.Now - panel.LastUpdate).TotalSeconds <= timeToLive || (panel.States?.HasFlag(EPanelState.NotConnect) ?? false))
                    {
                        return;
                    }

                    if (panel.Serial == 0 || panel.States == null)
                    {
                        return;
                    }
                    panel.PanelLoading = false;
                    panel.States = EPanelState.NotConnect;
                    // Emits the panel event and a panel message, then clears every device and zone
                    // state to null with matching events. messagesLock is taken inside eventsLock,
                    // which keeps the lock order used elsewhere.
                    lock (eventsLock)
                    {
                        events.Add((EEventType.Panel,
                            new PanelEvent
                            {
                                Address = panel.Address, NewStates = EPanelState.NotConnect, Serial = panel.Serial,
                            }));
                        lock (messagesLock)
                        {
                            messages.Add((EMessageType.EvPanelChange, new PanelMessage(DateTime.Now, panel.Address, 1)));
                        }
                        panel.Devices.ForEach(device =>
                        {
                            events.Add((EEventType.Device,
                                new DeviceEvent
                                {
                                    DeviceAddress = device.Address,
                                    NewState = null,
                                    OldState = device.State,
                                    PanelAddress = panel.Address
                                }));
                            // A null state is what BuildConfig looks for when choosing devices and
                            // zones whose state must be requested.
                            device.State = null;
                            device.AnalogSignals.Clear();
                            events.Add((EEventType.AnalogSignal, DeviceHelper.CreateAnalogSignalEvent(panel, device)));
                        });
                        panel.Zones.ForEach(zone =>
                        {
                            events.Add((EEventType.Zone,
                                new ZoneEvent
                                {
                                    ZoneAddress = zone.Address,
                                    NewState = null,
                                    OldState = zone.State,
                                    PanelAddress = panel.Address
                                }));
                            zone.State = null;
                        });
                    }
                });
            }
            catch (Exception exception)
            {
                logger.Exception(exception);
            }
        }
    }
}
