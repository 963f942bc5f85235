/*
 * Packs entry-device settings into a decimal mode string and unpacks them, and supplies signal
 * lists and defaults per entry type. Each CalcMode adds bit fields into one integer, and the
 * matching Get...ModeSettings reads it back with masks, so the layout in each pair must change
 * together. SetDefaultSettings reads its defaults from DeviceType, which must already be set.
 */
using System;
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Converter;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class EntryHelper
{
	#region Private Constants
	/// <summary>
	/// Bit 3 of the IPF mode integer; PerformanceModeBit below is bit 0.
	/// </summary>
	private const int IsHeatingBit = 8;
	private const int PerformanceModeBit = 1;
	#endregion

	#region Lists
	/// <summary>
	/// Expression-bodied, so each access builds a new list, and a caller that edits the returned
	/// list changes no later result.
	/// </summary>
	private static List<EEntryTypeSignal> FirefighterSignals =>
	[
		EEntryTypeSignal.Alarm, EEntryTypeSignal.Attention
	];

	private static List<EEntryTypeSignal> TechnologicalSignals =>
	[
		EEntryTypeSignal.Fault, EEntryTypeSignal.Started, EEntryTypeSignal.Selection,
		EEntryTypeSignal.Performance, EEntryTypeSignal.Check, EEntryTypeSignal.NotValidRel
	];

	private static List<EEntryTypeSignal> StartingSignals =>
	[
		EEntryTypeSignal.Bridge, EEntryTypeSignal.Bypass
	];

	private static List<EEntryTypeSignal> DefectSignals =>
	[
		EEntryTypeSignal.Attack, EEntryTypeSignal.Ground, EEntryTypeSignal.Failure
	];
	#endregion

	#region Methods
	public static void SetDefaultSettings(EntryDevice device)
	{
		device.EAlarm = device.DeviceType.DefaultAlarm;
		device.EnableAlarmAfterBad = device.DeviceType.DefaultEnableAlarmAfterBad;
		device.EnableAutoRearm = device.DeviceType.DefaultAutoRearm;

		if (device is NitaDetector nitaDetector)
			nitaDetector.NoBadNet = ENoBadNet.Cancel;

		switch (device)
		{
			case IPTDevice iptDevice:
				iptDevice.TermFire = device.DeviceType.TempFireDefault;
				break;
			case IPFDevice ipfDevice:
			{
				// Only a device whose Type is exactly IPF gets this detector type; other IPFDevice
				// instances keep their current one.
				if (device.Type == EDeviceType.IPF)
					ipfDevice.FireDetectorType = EFireDetectorType.TemperatureMaximumOptical;
				break;
			}
		}
	}

	/// <summary>
	/// Fields are added, not masked, so each converter must stay inside its own bits (threshold
	/// 4–7, detector type 1–2) for GetIpfModeSettings to read the value back.
	/// </summary>
	public static string CalcMode(IPFDevice entry)
	{
		var result = 0;
		result += entry.ThresholdLevel.GetThresholdLevelInt();
		result += entry.IsHeating ? IsHeatingBit : 0;
		result += entry.FireDetectorType.GetFireDetectorTypeInt();
		result += entry.PerformanceMode == EPerformanceMode.Sens ? PerformanceModeBit : 0;
		return result.ToString();
	}

	public static string CalcMode(IPDADevice device)
	{
		var result = 0;
		result += device.FlowRate;
		// Example: FlowRate 5 and sensitivity 0.25 give 250 << 4 = 4000, plus 5, so "4005". The
		// scaled sensitivity is truncated to an int, and a FlowRate above 15 spills into the
		// sensitivity bits.
		result += (int)(device.FlowSensitivity * 1000) << 4;
		return result.ToString();
	}

	public static (EThresholdLevel level, bool isHeating, EFireDetectorType detectorType, EPerformanceMode mode)
		GetIpfModeSettings(string? mode)
	{
		// Null, empty or non-numeric input yields the default tuple: every enum at its zero value
		// and heating off.
		if (string.IsNullOrEmpty(mode) || !int.TryParse(mode, out var pressedMode))
			return default;

		var level = (pressedMode & (1 << 7 | 1 << 6 | 1 << 5 | 1 << 4)).GetThresholdLevelEnum();
		var isHeating = (pressedMode & IsHeatingBit) != 0;
		var detectorType = ((pressedMode & (1 << 1)) + (pressedMode & (1 << 2))).GetFireDetectorTypeEnum();
		var calcMode = (pressedMode & PerformanceModeBit) != 0 ? EPerformanceMode.Sens : EPerformanceMode.NotSens;

		return (level, isHeating, detectorType, calcMode);
	}

	public static (int flowRate, double flowSensitivity) GetIpdaModeSettings(string? mode)
	{
		if (string.IsNullOrEmpty(mode) || !int.TryParse(mode, out var pressedMode))
			return default;

		// Flow rate is read from bits 0-3; sensitivity is read from bits 4-15 and divided back by 1000.
		var flowRate = pressedMode & (1 << 3 | 1 << 2 | 1 << 1 | 1 << 0);
		// Only 12 bits are kept, so a sensitivity above 4.095 does not round-trip; "4005" gives
		// 4000 >> 4 = 250, and 250 / 1000.0 = 0.25.
		var flowSensitivity = ((pressedMode & (1 << 15 | 1 << 14 | 1 << 13 | 1 << 12 | 1 << 11 | 1 << 10 | 1 << 9 |
												1 << 8 | 1 << 7 | 1 << 6 | 1 << 5 | 1 << 4))
								>> 4) / 1000.0;

		return (flowRate, flowSensitivity);
	}

	internal static List<EEntryTypeSignal> GetEntrySignals(ETypeEntry? typeEntry)
	{
		return typeEntry switch
		{
			ETypeEntry.Firefighter => FirefighterSignals,
			ETypeEntry.Starting => StartingSignals,
			ETypeEntry.Technological => TechnologicalSignals,
			ETypeEntry.Defect => DefectSignals,
			_ => []
		};
	}

	/// <summary>
	/// A null signal is not NotValidRel, so a technological entry with no signal counts as a check.
	/// </summary>
	public static bool IsEntryCheck(ETypeEntry? typeEntry, EEntryTypeSignal? typeSignal)
		=> typeEntry == ETypeEntry.Technological && typeSignal != EEntryTypeSignal.NotValidRel;
	#endregion
}
