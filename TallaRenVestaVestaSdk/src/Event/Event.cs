/*
 * Empty base type that lets every event payload share one list.
 */
using Newtonsoft.Json;

namespace TallaRen.Vesta.VestaSdk.Event;

[JsonObject]
public class Event
{
}
