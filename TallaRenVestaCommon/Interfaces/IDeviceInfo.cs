namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// The serial-number range of one device kind.
    /// </summary>
    public interface IDeviceInfo
    {
        int MinSerialNumber { get; }

        int MaxSerialNumber { get; }
    }
}
