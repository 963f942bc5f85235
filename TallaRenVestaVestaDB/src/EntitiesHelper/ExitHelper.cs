/*
 * Packs a siren's tonality and light mode into a decimal mode string and reads them back. It also
 * sets exit-device defaults from DeviceType, marks which exit signals count as checks, and lists
 * the exit signals as group-header nodes, each followed by its own signals.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Converter;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class ExitHelper
{
	/// <summary>
	/// Sums the two converter values; GetModeSettings reads tonality back from bits 0–1 and light
	/// mode from bits 4–5.
	/// </summary>
	public static string CalcMode(SirenDevice exit)
	{
		var result = 0;
		result += exit.Tonality.GetTonalityInt();
		result += exit.LightMode.GetLightModeInt();
		return result.ToString();
	}

	public static (ETonality tonality, ELightMode lightMode) GetModeSettings(string? mode)
	{
		// Empty, null or non-numeric input gives the default tuple.
		if (string.IsNullOrEmpty(mode) || !int.TryParse(mode, out var pressedMode))
			return default;

		var tonality = ((pressedMode & (1 << 0)) + (pressedMode & (1 << 1))).GetTonalityEnum();
		var lightMode = ((pressedMode & (1 << 4)) + (pressedMode & (1 << 5))).GetLightModeEnum();

		return (tonality, lightMode);
	}

	internal static void SetDefaultSettings(ExitDevice device)
	{
		device.NoFailureIfOff = device.DeviceType.DefaultNoFailureIfOff;
		device.NoFailureIfOn = device.DeviceType.DefaultNoFailureIfOn;

		// The failure flags apply to every exit device; only sirens also get a tonality and a
		// light mode.
		if (device is not SirenDevice siren)
			return;

		siren.Tonality = ETonality.No;
		siren.LightMode = device.DeviceType.DefaultLightMode;
	}

	public static bool IsExitCheck(this EExitTypeSignal typeSignal)
		=> typeSignal is EExitTypeSignal.Start or EExitTypeSignal.Kit or EExitTypeSignal.Ground or
			EExitTypeSignal.Attack or EExitTypeSignal.Failure or EExitTypeSignal.Disabled;

	/// <summary>
	/// Built once and shared by all callers. Each group node comes before its signals, so the order
	/// of entries here sets the grouping.
	/// </summary>
	public static List<ModeElementNode> ExitAlgorithmModeTypes { get; } =
	[
		new(EExitTypeSignalGroup.Fire),
		new(EExitTypeSignal.Attention),
		new(EExitTypeSignal.Alarm),
		new(EExitTypeSignal.Fire),
		new(EExitTypeSignal.Start),
		new(EExitTypeSignal.Kit),

		new(EExitTypeSignalGroup.Technological),
		new(EExitTypeSignal.Performance),
		new(EExitTypeSignal.Evacuation),

		new(EExitTypeSignalGroup.Defect),
		new(EExitTypeSignal.Selection),
		new(EExitTypeSignal.Fault),

		new(EExitTypeSignalGroup.Control),
		new(EExitTypeSignal.Ground),
		new(EExitTypeSignal.Attack),
		new(EExitTypeSignal.Failure),
		new(EExitTypeSignal.Disabled),
	];
}
