/*
 * Event payload with one combined 32-bit mask of panel flags.
 */
namespace TallaRen.Vesta.VestaSdk.Event;

public sealed class FlagEvent : Event
{
    public uint Flags { get; set; }
}
