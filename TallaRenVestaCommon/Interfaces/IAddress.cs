namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// An element with a printable address ("panel.number") and a numeric sort key built from it.
    /// </summary>
    public interface IAddress
    {
        string? AddressString { get; }

        int? AddressPriority { get; }
    }
}
