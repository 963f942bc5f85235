/*
 * Applies zone replies from a panel to panel.Zones and returns zone events. ParseZoneState reads
 * four-byte state records. IsZoneExits and AddZone find and create zones flagged in a bitmask, and
 * ParseText stores zone text from 23-byte records. Every path creates a missing zone and adds it
 * to panel.Zones, so the list is shared across calls. State events carry whatever TextForLoaded
 * ParseText has stored by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using TallaRen.Vesta.VestaSdk.Messages;

namespace TallaRen.Vesta.VestaSdk.Elements.Helper;

static class ZoneHelper
{
    /// <summary>
    /// After the first byte, each group is read as [zone address, panel address, state byte,
    /// parameter], and the second byte is used only for a new zone. State byte 0x84 gives code 4
    /// (Alarm) with the defect flag set, while 0x15 gives 21, which is undefined, so the state
    /// becomes UnknownState.
    /// </summary>
    public static List<(EEventType EventType, Event.Event Event, List<Message> Message)> ParseZoneState(
        Panel panel, List<byte> messages, ILogger logger)
    {
        var zones = messages.GetRange(1, messages.Count - 1).Split(4);
        var list = new List<(EEventType EventType, Event.Event Event, List<Message> Message)>();

        foreach (var item in zones)
        {
            var record = item.ToList();

            var zone = panel.Zones.FirstOrDefault(it => it.Address == record[0]);
            if (zone == null)
            {
                zone = new Zone
                {
                    Address = record[0],
                    PanelAddress = record[1]
                };
                panel.Zones.Add(zone);
            }

            var zoneEvent = new ZoneEvent
            {
                PanelAddress = panel.Address,
                ZoneAddress = zone.Address,
                OldState = zone.State,
                NewState = zone.State =
                    Enum.IsDefined(typeof(EZoneState), record[2] & 0x1F)
                        ? (EZoneState)(record[2] & 0x1F)
                        : EZoneState.UnknownState,
                Parameter = zone.Parameter = record[3],
                OldDefectState = zone.IsDefect,
                IsDefect = zone.IsDefect = (record[2] & 0x80) != 0,
                TextForLoaded = zone.TextForLoaded!
            };
            logger.Info(
                $"ZoneEvent: zone {zoneEvent.PanelAddress}.{zoneEvent.ZoneAddress} oldState {zoneEvent.OldState}, newState {zoneEvent.NewState}");

            // && binds tighter than ||, so no message is built when the zone had no state yet
            // (OldState null) or when neither the state nor the defect flag changed.
            List<Message> message = zoneEvent.OldState == null ||
                                    zoneEvent.OldState == zoneEvent.NewState && zoneEvent.OldDefectState == zoneEvent.IsDefect
                ? new()
                : new()
                {
                    new ZoneMessage(DateTime.Now, panel.Address, zone.Address, (EZoneState)zone.State!,
                        zone.IsDefect)
                };

            list.Add((EEventType.Zone, zoneEvent, message));
        }

        return list;
    }

    /// <summary>
    /// Returns true only when bit bitCount of message[3 + index] is set and no zone with the
    /// derived address exists yet. Example: index 1 and bitCount 2 test message[4] &amp; 0x04
    /// against address 11.
    /// </summary>
    public static bool IsZoneExits(Panel panel, IReadOnlyList<byte> message, int index, int bitCount)
    {
        if ((message[3 + index] & 1 << bitCount) == 0) return false;

        var existingZone = panel.Zones.Find(item => item.Address == (byte)(8 * index + bitCount + 1));
        return existingZone == null;
    }

    /// <summary>
    /// Uses the same address formula as IsZoneExits, so equal arguments after a true result add
    /// exactly the missing zone. The event carries only addresses.
    /// </summary>
    public static (EEventType EventType, Event.Event Event) AddZone(Panel panel, int index, int bitCount)
    {
        var zone = new Zone
        {
            Address = (byte)(8 * index + bitCount + 1),
            PanelAddress = panel.Address
        };
        panel.Zones.Add(zone);
        return (EEventType.Zone,
            new ZoneEvent
            {
                PanelAddress = panel.Address,
                ZoneAddress = zone.Address
            });
    }

    public static IEnumerable<(EEventType EventType, Event.Event Event)> ParseText(Panel panel, List<byte> message)
    {
        // Each chunk after the first byte has the zone address at offset 0 and text from offset 2
        // to its end; offset 1 is not read.
        var zones = message.GetRange(1, message.Count - 1).Chunk(23).ToList();
        var newEvents = new List<(EEventType EventType, Event.Event Event)>();
        zones.ForEach(item =>
        {
            var zone = panel.Zones.FirstOrDefault(it => it.Address == item[0]);
            if (zone == null)
            {
                zone = new Zone
                {
                    Address = item[0],
                    PanelAddress = panel.Address
                };
                panel.Zones.Add(zone);
            }

            // Code page 1251 is available on .NET Core only once a code-pages encoding provider is
            // registered. NUL padding is stripped.
            zone.TextForLoaded = Encoding.GetEncoding(1251).GetString(item, 2, item.Length - 2).Replace("\0", string.Empty);
            // State fields are copied unchanged, so this event reports only the new text;
            // OldDefectState keeps its default.
            var zoneEvent = new ZoneEvent
            {
                PanelAddress = panel.Address,
                ZoneAddress = zone.Address,
                OldState = zone.State,
                NewState = zone.State,
                Parameter = zone.Parameter,
                IsDefect = zone.IsDefect,
                TextForLoaded = zone.TextForLoaded!
            };
            newEvents.Add((EEventType.Zone, zoneEvent));
        });

        return newEvents;
    }

}
