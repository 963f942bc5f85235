namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// An element with a user description.
    /// </summary>
    public interface IDescribed
    {
        string Description { get; set; }
    }
}
