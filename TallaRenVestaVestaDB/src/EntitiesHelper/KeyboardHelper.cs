/*
 * Helps with keyboard panels. It builds a shared list of LED modes under group headers by reading
 * each ELedMode field's KeyboardElementModeGroupAttribute. It creates the panel entity for a
 * device of one of four panel types. It also copies one panel's settings onto another, matching
 * elements by address or type and leaving target elements without a match as they are.
 */
using System.Linq;
using System.Reflection;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Models;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;
using Keyboard = TallaRen.Vesta.Vesta.DB.Entities.Keyboard;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class KeyboardHelper
{
	/// <summary>
	/// The LED modes under their group headers (ELedModeGroup), for the mode pickers. A mode that
	/// names no group is not offered.
	/// </summary>
	public static List<ModeElementNode> LedModeTypes { get; } =
		Enum.GetValues<ELedModeGroup>().SelectMany(group => Enum.GetValues<ELedMode>()
			.Where(mode => Equals(typeof(ELedMode).GetField(mode.ToString())!.GetCustomAttribute<KeyboardElementModeGroupAttribute>()?.Group, group))
			.Select(mode => (Enum)mode).Prepend(group)).Select(value => new ModeElementNode(value)).ToList();

	#region Methods
	/// <summary>
	/// Returns a DC3232, D64, DCWF or DCF bound to the device, with both RS connection checks on.
	/// Any other device type gives null, so callers must check.
	/// </summary>
	public static Keyboard? AddKeyboard(Device device)
	{
		switch (device.Type)
		{
			case EDeviceType.DC3232:
				return new DC3232 { Device = device, CheckConnectRs1 = true, CheckConnectRs2 = true };
			case EDeviceType.D_64:
				return new D64 { Device = device, CheckConnectRs1 = true, CheckConnectRs2 = true };
			case EDeviceType.DCWF:
				return new DCWF { Device = device, CheckConnectRs1 = true, CheckConnectRs2 = true };
			case EDeviceType.DCF:
				return new DCF { Device = device, CheckConnectRs1 = true, CheckConnectRs2 = true };
		}
		return null;
	}

	public static void PasteKeyboardSettings(Keyboard copyKeyboard,Keyboard keyboard)
	{
		// Copies from copyKeyboard into keyboard. Public LEDs match by Type; a source item with no
		// match is skipped, and where several match, only the first is updated.
		copyKeyboard.PublicLeds.ForEach(item =>
		{
			var orig = keyboard.PublicLeds.FirstOrDefault(it => it.Type == item.Type);
			if (orig == null) return;
			orig.Use = item.Use;
			orig.Sound = item.Sound;
			// The getter builds a new list and the setter copies its items, so each panel keeps
			// its own collection.
			orig.DevicesList = item.DevicesList;
		});
		copyKeyboard.Leds.ForEach(item =>
		{
			// LEDs match by Address alone.
			var orig = keyboard.Leds.FirstOrDefault(it => it.Address == item.Address);
			if (orig == null) return;
			orig.Mode = item.Mode;
			orig.Sound = item.Sound;
			orig.EntriesLogicalElementsList = item.EntriesLogicalElementsList;
			orig.ExitsLogicalElementsList = item.ExitsLogicalElementsList;
			orig.GroupsLogicalElementsList = item.GroupsLogicalElementsList;
			orig.RaysLogicalElementsList = item.RaysLogicalElementsList;
			orig.Description = item.Description;
			orig.FontSize = item.FontSize;
			orig.Orientation = item.Orientation;
		});
		copyKeyboard.Keys.ForEach(item =>
		{
			// A key needs both Address and Type to match.
			var orig = keyboard.Keys.FirstOrDefault(it => it.Address == item.Address && it.Type == item.Type);
			if (orig == null) return;
			orig.Access = item.Access;
			orig.Action = item.Action;
			orig.AccessKeysList = item.AccessKeysList;
			orig.EntriesLogicalElementsList = item.EntriesLogicalElementsList;
			orig.ExitsLogicalElementsList = item.ExitsLogicalElementsList;
			orig.GroupsLogicalElementsList = item.GroupsLogicalElementsList;
			orig.RaysLogicalElementsList = item.RaysLogicalElementsList;
			// Text and layout are copied only for macro keys. Because Type already matched, source
			// and target are either both macros or both not.
			if (orig.Type != EKeyType.Macro) return;
			orig.Description = item.Description;
			orig.FontSize = item.FontSize;
			orig.Orientation = item.Orientation;
		});
		copyKeyboard.Sections.ForEach(item =>
		{
			// Sections match by Address; the zone and the device and fire-zone lists are carried
			// across.
			var orig = keyboard.Sections.FirstOrDefault(it => it.Address == item.Address);
			if (orig == null) return;
			orig.DoneOkDevicesList = item.DoneOkDevicesList;
			orig.DoorDevicesList = item.DoorDevicesList;
			orig.FireZonesList = item.FireZonesList;
			orig.Zone = item.Zone;
		});
	}

	#endregion
}
