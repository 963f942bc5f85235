/*
 * Public contract for driving a panel. Callers connect over a serial port or TCP, then poll events
 * and messages and send zone and device commands. They can also read analog, firmware and serial
 * data, and run longer loads of events, names and device types that have separate stop calls. It
 * extends IDisposable, so holders dispose it when done.
 */
using System;
using System.Collections.Generic;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk;

public interface IPanelSdk : IDisposable
{
	/// <summary>
	/// isNeedGetStates defaults to true; the TCP variant below has no such parameter.
	/// </summary>
	bool Initialize(string portName, byte address, ILogger logger, int timeToLive,
		bool isNeedGetStates = true);

	bool InitializeTcp(string ip, int port, byte address, ILogger logger, int timeToLive);
	/// <summary>
	/// This overload returns EEventType/Event pairs, while GetEvents(panelId, days) returns
	/// EMessageType/Message pairs despite sharing the name.
	/// </summary>
	List<(EEventType EventType, Event.Event Event)> GetEvents();

	List<(EMessageType EventType, Message Event)>
		GetMessages();

	List<(EMessageType EventType, Message Event)>
		GetArchiveMessages();

	bool ResetAlarmZone(int addressPanel, int addressZone);

	bool GetAlarmMessageZone(int addressPanel, int addressZone);

	bool GetDefectMessage();

	bool AutoOnZone(int addressPanel, int addressZone);

	bool AutoOffZone(int addressPanel, int addressZone);

	bool DelayedStartZone(int addressPanel, int addressZone);

	bool StartWithoutDelayZone(int addressPanel, int addressZone);

	bool SuspendLaunchZone(int addressPanel, int addressZone);

	bool BlockZone(int addressPanel, int addressZone);

	bool UnblockZone(int addressPanel, int addressZone);

	bool BlockDevice(int addressPanel, int addressDevice);

	bool UnblockDevice(int addressPanel, int addressDevice);

	bool TurnOnDevice(int addressPanel, int addressDevice);

	bool TurnOffDevice(int addressPanel, int addressDevice);

	bool DisableNotification();

	bool ResetDevice(int addressPanel, int addressDevice);

	bool ResetAll();

	IEnumerable<(uint version, uint serial, uint bitmask)> GetVersions(
		List<uint> serials);

	/// <summary>
	/// The default token is an empty CancellationToken, which never signals cancellation.
	/// </summary>
	IEnumerable<(uint serial, byte deviceType)> GetDeviceSerials(uint panelSerial,
		System.Threading.CancellationToken cancellationToken = new());

	string GetAccessKey(uint panelSerial);

	List<Panel> CheckDuplicate();

	bool SetTime(DateTime dateTime);

	List<(EMessageType EventType, Message Event)>
		GetEvents(int panelId, int days);

	/// <summary>
	/// The two overloads set the load's starting point either by date or by a count of events.
	/// </summary>
	void StartLoadEvent(int panelId, DateTime dateTime);

	void StartLoadEvent(int panelId, int countEvent);

	void StopLoadEvent();

	Dictionary<EAnalogType, byte> GetAnalogValue(int addressPanel, int addressDevice);

	void UpdateNameDevice(int addressPanel, int addressDevice);

	void UpdateNameZone(int addressPanel, int addressZone);

	void UpdateNamePanel(int addressPanel);

	void UpdateElementsName(int panelAddress);

	/// <summary>
	/// UpdateElementsName pairs with StopUpdateElementName, and StartCollectDeviceType pairs with
	/// StopLoadDeviceType.
	/// </summary>
	void StopUpdateElementName();

	void StartCollectDeviceType(int addressPanel);

	void GetDeviceType(int addressPanel, int addressDevice);

	void StopLoadDeviceType();

	EMonitoringState GetMonitoringState();

	(byte Version, byte Revision) GetFirmwareBoardVersionValue(int addressPanel, int addressDevice);
}
