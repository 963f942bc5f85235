namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// A device with a built-in LED that can be switched off.
    /// </summary>
    public interface IInternalLedDevice
    {
        bool InternalLedOff { get; set; }
    }
}
