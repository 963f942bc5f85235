using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk;

/// <summary>
/// Facade over one commander and one PanelMonitoring. Call Initialize or InitializeTcp before any
/// other member, because every other member uses panelMonitoring and it is null until then.
/// </summary>
public sealed class PanelSdk : IPanelSdk, IDisposable
{
    public const byte DefaultAddress = 0;

    public const int DefaultTimeToLive = 120;

    private PanelMonitoring? panelMonitoring;
    private ICommander? commander;

    /// <summary>
    /// Disposes the monitoring first, since it was built on the commander and may still be using
    /// it, then the commander that owns the port or socket.
    /// </summary>
    public void Dispose()
    {
        panelMonitoring?.Dispose();
        commander?.Dispose();
    }

    /// <summary>
    /// Initializes SerialCommander and PanelMonitoring
    /// </summary>
    /// <returns>true if the device is connected</returns>
    public bool Initialize(string portName, byte address, ILogger logger, int timeToLive, bool isNeedGetStates = true)
    {
        commander = new SerialCommander(portName, logger);
        panelMonitoring = new PanelMonitoring(commander, address, logger, timeToLive, isNeedGetStates);

        // CheckConnect runs before InitLoop so the result reflects a single probe, made before the
        // loop starts sharing the commander.
        var result = panelMonitoring.CheckConnect();
        panelMonitoring.InitLoop();
        return result;
    }

    /// <summary>
    /// Initializes TcpCommander and PanelMonitoring
    /// </summary>
    /// <returns>true if the device is connected</returns>
    public bool InitializeTcp(string ip, int port, byte address, ILogger logger, int timeToLive)
    {
        commander = new TcpCommander(ip, port, logger);
        // The TCP path always passes true for isNeedGetStates; only the serial path lets the
        // caller turn off fetching states.
        panelMonitoring = new PanelMonitoring(commander, address, logger, timeToLive, true);

        var result = panelMonitoring.CheckConnect();
        panelMonitoring.InitLoop();
        return result;
    }

    /// <summary>
    /// Returns change events
    /// </summary>
    public List<(EEventType EventType, Event.Event Event)> GetEvents()
    {
        return panelMonitoring.GetChangeEvents();
    }

    /// <summary>
    /// Returns messages
    /// </summary>
    public List<(EMessageType EventType, Message Event)> GetMessages()
    {
        return panelMonitoring.GetMessages();
    }

    /// <summary>
    /// Returns archive messages
    /// </summary>
    public List<(EMessageType EventType, Message Event)> GetArchiveMessages()
    {
        return panelMonitoring.GetArchiveMessages();
    }

    /// <summary>
    /// Resets the active zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool ResetAlarmZone(int addressPanel, int addressZone)
    {
        // Every client command is three bytes: command code, zone or device address, panel
        // address. The (byte) casts keep only the low 8 bits, so an address of 256 is sent as 0
        // and 300 is sent as 44.
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            0,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// GetAlarmMessage zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool GetAlarmMessageZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            1,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// GetDefectMessage
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool GetDefectMessage()
    {
        // Commands that take no target, such as this one, DisableNotification and ResetAll, send 0
        // for both address bytes.
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            2,

            0,

            0
        }));
    }

    /// <summary>
    /// AutoOn Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool AutoOnZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            3,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// AutoOff Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool AutoOffZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            4,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// DelayedStart Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool DelayedStartZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            5,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// StartWithoutDelay Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool StartWithoutDelayZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            6,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// SuspendLaunch Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool SuspendLaunchZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            7,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Block Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool BlockZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            8,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Unblock Zone
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool UnblockZone(int addressPanel, int addressZone)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            9,

            (byte)addressZone,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Block Device
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool BlockDevice(int addressPanel, int addressDevice)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            10,

            (byte)addressDevice,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Unblock Device
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool UnblockDevice(int addressPanel, int addressDevice)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            11,

            (byte)addressDevice,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Turn On Device
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool TurnOnDevice(int addressPanel, int addressDevice)
    {
        // Codes 13 and above 16 are not sent from this class; the turn on and turn off codes
        // follow reset device (14).
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            15,

            (byte)addressDevice,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Turn Off Device
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool TurnOffDevice(int addressPanel, int addressDevice)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            16,

            (byte)addressDevice,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Disable control panel notification
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool DisableNotification()
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            12,

            0,

            0
        }));
    }

    /// <summary>
    /// Reset Device
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool ResetDevice(int addressPanel, int addressDevice)
    {
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            14,

            (byte)addressDevice,

            (byte)addressPanel
        }));
    }

    /// <summary>
    /// Reset all
    /// </summary>
    /// <returns>true if the command was successful</returns>
    public bool ResetAll()
    {
        // Sends exactly the same bytes as ResetAlarmZone(0, 0): code 0 with zero addresses.
        return RunCommand(() => panelMonitoring.SendClientCommand(new List<byte>
        {
            0,

            0,

            0
        }));
    }

    /// <summary>
    /// Plain pass-throughs from here on. Unlike the zone and device commands, they are not wrapped
    /// in RunCommand, so their exceptions reach the caller.
    /// </summary>
    public IEnumerable<(uint version, uint serial, uint bitmask)> GetVersions(List<uint> serials)
    {
        return panelMonitoring.GetVersions(serials).Select(item => (item.version, item.serial, item.format));
    }

    public IEnumerable<(uint serial, byte deviceType)> GetDeviceSerials(uint panelSerial,
        CancellationToken cancellationToken = default)
    {
        return panelMonitoring.GetDeviceSerials(panelSerial, cancellationToken);
    }

    public byte GetDeviceType(uint panelSerial,
        CancellationToken ct = default)
    {
        return panelMonitoring.GetDeviceType(panelSerial, ct);
    }
    
    /// <summary>
    /// Возвращает ключ доступа панели
    /// </summary>
    public string GetAccessKey(uint panelSerial)
    {
        return panelMonitoring.GetAccessKey(panelSerial);
    }

    public List<Panel> CheckDuplicate()
    {
        return panelMonitoring.CheckDuplicate();
    }

    public bool SetTime(DateTime dateTime)
    {
        // SetTime is wrapped like the client commands, so a failure becomes false instead of an
        // exception.
        return RunCommand(() => panelMonitoring.SetTime(dateTime));
    }

    /// <summary>
    /// Overloads the parameterless GetEvents but returns messages, not change events.
    /// </summary>
    public List<(EMessageType EventType, Message Event)> GetEvents(int panelId, int days)
    {
        return panelMonitoring.GetEventsOffDays(panelId, days);
    }

    public void StartLoadEvent(int panelId, DateTime dateTime)
    {
        panelMonitoring.StartLoadEvent(panelId, dateTime);
    }

    public void StartLoadEvent(int panelId, int countEvent)
    {
        panelMonitoring.StartLoadEvent(panelId, countEvent);
    }

    public void StopLoadEvent()
    {
        panelMonitoring.StopLoadEvent();
    }

    public Dictionary<EAnalogType, byte> GetAnalogValue(int addressPanel, int addressDevice)
    {
        return panelMonitoring.GetAnalogValue(addressPanel, addressDevice);
    }

    public (byte Version, byte Revision) GetFirmwareBoardVersionValue(int addressPanel, int addressDevice)
    {
        return panelMonitoring.GetFirmwareBoardVersionValue(addressPanel, addressDevice);
    }

    public void UpdateNameDevice(int addressPanel, int addressDevice)
    {
        panelMonitoring.UpdateNameDevice(addressPanel, addressDevice);
    }

    public void UpdateNameZone(int addressPanel, int addressZone)
    {
        panelMonitoring.UpdateNameZone(addressPanel, addressZone);
    }

    public void UpdateNamePanel(int addressPanel)
    {
        panelMonitoring.UpdateNamePanel(addressPanel);
    }

    public void UpdateElementsName(int panelAddress)
    {
        panelMonitoring.UpdateElementsName(panelAddress);
    }

    public void StopUpdateElementName()
    {
        panelMonitoring.StopUpdateElementName();
    }

    public void StartCollectDeviceType(int addressPanel)
    {
        panelMonitoring.StartCollectDeviceType(addressPanel);
    }

    /// <summary>
    /// Returns nothing. The device type requested here is not returned to the caller by this
    /// method.
    /// </summary>
    public void GetDeviceType(int addressPanel, int addressDevice)
    {
        panelMonitoring.GetDeviceType(addressPanel, addressDevice);
    }

    public void StopLoadDeviceType()
    {
        panelMonitoring.StopLoadDeviceType();
    }

    public EMonitoringState GetMonitoringState()
    {
        return panelMonitoring.GetMonitoringState();
    }

    /// <summary>
    /// Выполнить команду, отловить SdkException
    /// </summary>
    /// <param name="command">Делегат, инкапсулирующий команду</param>
    /// <returns>True - команда выполнена успешно, False - не выполнена</returns>
    private static bool RunCommand(Action command)
    {
        try
        {
            command();
            return true;
        }
        catch
        {
            return false;
        }
    }
}
