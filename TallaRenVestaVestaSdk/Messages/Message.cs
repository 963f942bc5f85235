namespace TallaRen.Vesta.VestaSdk.Messages;

/// <summary>
/// One log entry of a panel (live or from the archive). Id is the key of the element it is about:
/// "Panel{a}", "Device{p}.{d}" or "Zone{p}.{z}".
/// </summary>
public class Message
{
    protected Message(DateTime dateTime, string id)
    {
        DateTime = dateTime;
        Id = id;
    }

    public string Id { get; }

    public DateTime DateTime { get; }
}
