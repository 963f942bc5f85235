/*
 * Implementation of IPanelSdk that ignores connection settings and serves data from a
 * FakePanelMonitoring simulation. Either Initialize method starts a new simulation, and GetEvents,
 * GetMessages and GetMonitoringState read from it, so one of those methods must be called first.
 * Command methods return false, queries return empty or fixed values, and the remaining void
 * methods do nothing.
 */
using System;
using System.Collections.Generic;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk.Fake;

public sealed class FakePanelSdk : IPanelSdk
{
    /// <summary>
    /// Null until Initialize or InitializeTcp runs. The getters dereference it with the
    /// null-forgiving operator, so calling them earlier throws NullReferenceException.
    /// </summary>
    private FakePanelMonitoring? panelMonitoring;

    /// <summary>
    /// Does nothing when no simulation was started.
    /// </summary>
    public void Dispose()
    {
        panelMonitoring?.Dispose();
    }

    /// <summary>
    /// Ignores every argument and returns true once the simulation task has been started.
    /// </summary>
    public bool Initialize(string portName, byte address, ILogger logger, int timeToLive, bool isNeedGetStates = true)
    {
        panelMonitoring = new FakePanelMonitoring();
        panelMonitoring.InitLoop();
        return true;
    }

    /// <summary>
    /// Behaves like Initialize; the IP, port and address are unused.
    /// </summary>
    public bool InitializeTcp(string ip, int port, byte address, ILogger logger, int timeToLive)
    {
        panelMonitoring = new FakePanelMonitoring();
        panelMonitoring.InitLoop();
        return true;
    }

    /// <summary>
    /// Drains the simulation's event queue, so each event is returned by only one call.
    /// </summary>
    public List<(EEventType, Event.Event)> GetEvents() => panelMonitoring!.GetChangeEvents();

    public List<(EMessageType, Message)> GetMessages() => panelMonitoring!.GetMessages();

    /// <summary>
    /// No archive is simulated, so this list is always empty.
    /// </summary>
    public List<(EMessageType, Message)> GetArchiveMessages() => new();

    /// <summary>
    /// Like every zone and device command below, this returns false and leaves the simulation
    /// unchanged.
    /// </summary>
    public bool ResetAlarmZone(int addressPanel, int addressZone) => false;

    public bool GetAlarmMessageZone(int addressPanel, int addressZone) => false;

    public bool GetDefectMessage() => false;

    public bool AutoOnZone(int addressPanel, int addressZone) => false;

    public bool AutoOffZone(int addressPanel, int addressZone) => false;

    public bool DelayedStartZone(int addressPanel, int addressZone) => false;

    public bool StartWithoutDelayZone(int addressPanel, int addressZone) => false;

    public bool SuspendLaunchZone(int addressPanel, int addressZone) => false;

    public bool BlockZone(int addressPanel, int addressZone) => false;

    public bool UnblockZone(int addressPanel, int addressZone) => false;

    public bool BlockDevice(int addressPanel, int addressDevice) => false;

    public bool UnblockDevice(int addressPanel, int addressDevice) => false;

    public bool TurnOnDevice(int addressPanel, int addressDevice) => false;

    public bool TurnOffDevice(int addressPanel, int addressDevice) => false;

    public bool DisableNotification() => false;

    public bool ResetDevice(int addressPanel, int addressDevice) => false;

    public bool ResetAll() => false;

    /// <summary>
    /// Pairs each given serial with the fixed value 666 for both other fields. The Select is lazy
    /// and runs only when the result is enumerated.
    /// </summary>
    public IEnumerable<(uint, uint, uint)> GetVersions(List<uint> serials) => serials.Select(item => (item, 666u, 666u));

    public IEnumerable<(uint, byte)> GetDeviceSerials(uint panelSerial, CancellationToken cancellationToken) => new List<(uint, byte)>();

    public string GetAccessKey(uint panelSerial) => "";

    public List<Panel> CheckDuplicate() => new();

    public bool SetTime(DateTime dateTime) => false;

    /// <summary>
    /// This archive overload of GetEvents always returns an empty list.
    /// </summary>
    public List<(EMessageType, Message)> GetEvents(int panelId, int days) => new();

    /// <summary>
    /// Event loading is a no-op here: both StartLoadEvent overloads and StopLoadEvent do nothing,
    /// and IsCollectEvent stays false.
    /// </summary>
    public void StartLoadEvent(int panelId, DateTime dateTime) { }

    public void StartLoadEvent(int panelId, int countEvent) { }

    public void StopLoadEvent() { }

    public bool IsCollectEvent() => false;

    public Dictionary<EAnalogType, byte> GetAnalogValue(int addressPanel, int addressDevice) => new();

    public void UpdateNameDevice(int addressPanel, int addressDevice) { }

    public void UpdateNameZone(int addressPanel, int addressZone) { }

    public void UpdateNamePanel(int addressPanel) { }

    public void UpdateElementsName(int panelAddress) { }

    public void StopUpdateElementName() { }

    public void StartCollectDeviceType(int addressPanel) { }

    public void GetDeviceType(int addressPanel, int addressDevice) { }

    public void StopLoadDeviceType() { }

    public bool IsUpdateName() => false;

    /// <summary>
    /// Returns Init until the simulation has built its panels, then Connect.
    /// </summary>
    public EMonitoringState GetMonitoringState() => panelMonitoring!.GetMonitoringState();

    /// <summary>
    /// Always returns zero for both the firmware and the board version.
    /// </summary>
    public (byte, byte) GetFirmwareBoardVersionValue(int addressPanel, int addressDevice) => (0, 0);
}
